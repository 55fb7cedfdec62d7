/*
 * Holds data frames in order.
 */
using System.Collections.Generic;

namespace DtcTables
{
    internal class DataFrameList : List<DataFrame>
    {
        internal DataFrameList(int capacity)
            : base(capacity) { }

        /// <summary>
        /// Sizes the list for exactly one entry and stores the given frame in it.
        /// </summary>
        internal DataFrameList(DataFrame frame)
            : base(1)
        {
            Add(frame);
        }
    }
}
