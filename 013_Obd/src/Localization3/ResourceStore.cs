using System.Collections.Generic;
using App.Diagnostics;
using App.StringDecoding;
using Connections;

namespace Localization3
{
    /// <summary>
    /// Connection subclass that also holds three string keys, read once when the type is first
    /// used.
    /// </summary>
    internal class ResourceStore : ConnectionBase
    {
        private static readonly string ValueKeyOne;
        private static readonly string ValueKeyTwo;
        private static readonly string ValueKeyThree;

        internal ResourceStore(string name) : base(name)
        {
        }

        /// <summary>
        /// Runs once before first use of the type, so the three keys are set before any instance or
        /// nested comparer runs.
        /// </summary>
        static ResourceStore()
        {
            ValueKeyOne = (string)StringDecoder.GetString014();
            ValueKeyTwo = (string)StringDecoder.GetString005();
            ValueKeyThree = (string)StringDecoder.GetString006();
        }

        /// <summary>
        /// Two ranges count as equal when their Key matches, whatever their other fields hold, so
        /// Distinct keeps the first range seen for each key.
        /// </summary>
        internal class RecordKeyComparer : IEqualityComparer<RecordRange>
        {
            public bool Equals(RecordRange first, RecordRange second)
            {
                return first.Key == second.Key;
            }

            public int GetHashCode(RecordRange range)
            {
                // The key itself is the hash, which stays consistent with Equals because both use
                // only Key.
                return range.Key;
            }
        }
    }
}
