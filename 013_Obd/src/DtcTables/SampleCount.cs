/*
 * Immutable pair of a count and an identifier; the identifier is null when omitted.
 */
using Obd;

namespace DtcTables
{
    internal struct SampleCount
    {
        private readonly int count;

        private readonly EcuAddress identifier;

        internal SampleCount(int count, EcuAddress identifier = null)
        {
            this.count = count;
            this.identifier = identifier;
        }
    }
}
