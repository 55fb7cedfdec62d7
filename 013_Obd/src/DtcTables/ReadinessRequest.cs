namespace DtcTables
{
    /// <summary>
    /// Request type that uses the map supplied by the base class.
    /// </summary>
    internal class ReadinessRequest : ResponseBase
    {
        /// <summary>Initializes a new instance of the <see cref="ReadinessRequest" /> class.</summary>
        public ReadinessRequest()
            : base() { }

    }
}
