/*
 * Groups model elements into one set per ECU address and lets callers walk those groups as
 * address-and-set pairs. The class holds two dictionaries keyed by the same address type: one maps
 * addresses to element sets and one maps them to integer lists. Only the element sets are exposed
 * through enumeration.
 */
using System.Collections;
using System.Collections.Generic;
using Obd;

namespace App.Caching
{
    public class ItemMap : IEnumerable<KeyValuePair<EcuAddress, ItemSet>>
    {
        private Dictionary<EcuAddress, ItemSet> items;

        private Dictionary<EcuAddress, List<int>> indexes;

        internal ItemMap()
        {
            items = new Dictionary<EcuAddress, ItemSet>();
            indexes = new Dictionary<EcuAddress, List<int>>();
        }

        /// <summary>
        /// Gives both dictionaries the same starting size, so neither has to rehash until that many
        /// addresses have been added.
        /// </summary>
        internal ItemMap(int capacity)
        {
            items = new Dictionary<EcuAddress, ItemSet>(capacity);
            indexes = new Dictionary<EcuAddress, List<int>>(capacity);
        }

        public IEnumerator<KeyValuePair<EcuAddress, ItemSet>> GetEnumerator()
        {
            // Yields the entries of items only; indexes never shows up here. Changing items during
            // a walk makes the Dictionary enumerator throw InvalidOperationException.
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
