using System.Collections.Generic;
using Obd;

namespace DtcTables
{
    /// <summary>
    /// Maps identifiers to their data frames.
    /// </summary>
    internal class PidValueMap : Dictionary<EcuAddress, DataFrame>
    {
        /// <summary>Initializes a new instance of the <see cref="PidValueMap" /> class.</summary>
        internal PidValueMap() { }

        /// <summary>Initializes a new instance of the <see cref="PidValueMap" /> class.</summary>
        internal PidValueMap(int capacity)
            : base(capacity) { }
    }
}
