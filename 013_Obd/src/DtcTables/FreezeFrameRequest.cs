namespace DtcTables
{
    /// <summary>
    /// Request type that uses the map supplied by the base class.
    /// </summary>
    internal class FreezeFrameRequest : ResponseBase
    {
        /// <summary>Initializes a new instance of the <see cref="FreezeFrameRequest" /> class.</summary>
        public FreezeFrameRequest()
            : base() { }
    }
}
