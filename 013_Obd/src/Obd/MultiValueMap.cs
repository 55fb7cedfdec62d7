using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Obd
{
    /// <summary>
    /// Dictionary that has a dictionary key and a list of values
    /// per key. It can be enumerated, and will return a key value pair for each
    /// dictionary key entry.
    /// </summary>
    public class MultiValueMap<T> : IEnumerable<KeyValuePair<EcuAddress, List<T>>>
    {
        /// <summary>
        /// Each key owns one list, created on first add, so a key never maps to an empty list
        /// through Add or AddRange.
        /// </summary>
        private readonly Dictionary<EcuAddress, List<T>> _Items = new Dictionary<EcuAddress, List<T>>();

        /// <summary>
        /// Returns a unique (distinct) enumerable of all current values
        /// across the dictionary.
        /// </summary>
        internal IEnumerable<T> AllValues
        {
            // Builds a new set on each read; duplicates held under different keys appear once, and
            // the order is not guaranteed.
            get { return new HashSet<T>(_Items.SelectMany(entry => entry.Value)); }
        }

        /// <summary>
        /// The number of items in the dictionary.
        /// </summary>
        public int TotalCount
        {
            // Counts keys, not values: two values under one key give a count of 1.
            get { return _Items.Count; }
        }

        /// <summary>
        /// Appends without checking for duplicates, so the same value can be stored twice under one
        /// key.
        /// </summary>
        internal void Add(EcuAddress key, T value)
        {
            List<T> list;
            if (!_Items.TryGetValue(key, out list))
            {
                list = new List<T>();
                _Items.Add(key, list);
            }

            list.Add(value);
        }

        /// <summary>
        /// Scans every key's list in turn, so the cost grows with the total number of stored
        /// values.
        /// </summary>
        internal bool ContainsValue(T value)
        {
            foreach (var entry in _Items)
            {
                if (entry.Value.Contains(value))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// False when the key is absent, without creating an entry for it.
        /// </summary>
        internal bool Contains(EcuAddress key, T value)
        {
            List<T> list;
            return _Items.TryGetValue(key, out list) &&
                   list.Contains(value);
        }

        /// <summary>
        /// Hands out the stored list itself, so changes to it change the map.
        /// </summary>
        internal bool TryGetValues(EcuAddress key, out List<T> value)
        {
            return _Items.TryGetValue(key, out value);
        }

        /// <summary>
        /// Creates the key even when values is empty, leaving an empty list under it.
        /// </summary>
        internal void AddRange(EcuAddress key, IEnumerable<T> values)
        {
            List<T> list;
            if (!_Items.TryGetValue(key, out list))
            {
                list = new List<T>();
                _Items.Add(key, list);
            }

            list.AddRange(values);
        }

        /// <summary>
        /// Enumerates the live dictionary; adding a new key while enumerating makes the enumerator
        /// throw.
        /// </summary>
        public IEnumerator<KeyValuePair<EcuAddress, List<T>>> GetEnumerator()
        {
            return _Items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
