namespace DtcTables
{
    internal abstract class ResponseBase
    {
        /// <summary>
        /// Each instance gets its own empty map, so instances never share entries.
        /// </summary>
        protected readonly PidMap pidMap = new PidMap();

        /// <summary>
        /// Initializes a new instance of the <see cref="ResponseBase" /> class.
        /// </summary>
        protected ResponseBase() { }
    }
}
