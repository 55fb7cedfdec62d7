/*
 * Builds a ConnectionBase from one string passed straight to the base constructor, and declares
 * two decoded strings and an Address comparer.
 */
using System.Collections.Generic;
using App.Entities;
using App.StringDecoding;
using Connections;

namespace Resources
{
    internal class StringTable : ConnectionBase
    {
        private static readonly string FromNoSource = (string)StringDecoder.DecodeFromNoSource();
        private static readonly string FromSqliteDb = (string)StringDecoder.DecodeFromSqliteDb();

        internal StringTable(string p) : base(p)
        {
        }

        /// <summary>
        /// Treats two Address values as equal when their Value fields match, and hashes that same
        /// Value so equal keys always share a bucket. All other Address members are ignored.
        /// </summary>
        private class EntryKeyComparer : IEqualityComparer<Address>
        {
            public bool Equals(Address first, Address second)
            {
                return first.Value == second.Value;
            }

            public int GetHashCode(Address address)
            {
                return address.Value.GetHashCode();
            }
        }
    }
}
