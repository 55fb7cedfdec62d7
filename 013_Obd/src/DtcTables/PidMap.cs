using System.Collections.Generic;

namespace DtcTables
{
    /// <summary>
    /// Maps one 16-bit value to another.
    /// </summary>
    internal class PidMap : Dictionary<ushort, ushort>
    {
        /// <summary>Initializes a new instance of the <see cref="PidMap" /> class.</summary>
        public PidMap() { }
    }
}
