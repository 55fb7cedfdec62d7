using System.Collections.Generic;
using Obd;

namespace DtcTables
{
    /// <summary>
    /// Maps identifiers to their lists of data frames.
    /// </summary>
    internal class PidListMap : Dictionary<EcuAddress, DataFrameList>
    {
        /// <summary>Initializes a new instance of the <see cref="PidListMap" /> class.</summary>
        internal PidListMap() { }

        /// <summary>Initializes a new instance of the <see cref="PidListMap" /> class.</summary>
        internal PidListMap(int capacity)
            : base(capacity) { }
    }
}
