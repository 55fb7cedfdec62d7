/*
 * Builds a collection from a debug-data list and two flags, given either directly or derived from
 * an array of coastdown results.
 */
using System.Collections.Generic;
using System.Linq;

namespace Commands {
    public partial class FilterCollection {
        private readonly bool anyResultFlagged;
        private readonly bool isFound;

        /// <summary>
        /// Sets only isFound; anyResultFlagged stays false.
        /// </summary>
        public FilterCollection(bool isFound) {
            this.isFound = isFound;
        }

        /// <summary>
        /// Flattens every result's items into one new list, flags if any result reports true, then
        /// chains to the three-argument constructor.
        /// </summary>
        public FilterCollection(__n5dc3fea3890dcf88c183a102.__nee9040f65c341855e070ff43[] coastdownResults, bool isFound) : this(coastdownResults.SelectMany(x => x.__n73d11bb05c7ca1cb62edcf56()).ToList<__n67df21b268fabeed13b2f2e4.__ndbc1b4c900ffe48d575b5da5>(), coastdownResults.Any(x => x.__n08b766c7f9a387265f6e8291()), isFound) {
        }

        public FilterCollection(List<__n67df21b268fabeed13b2f2e4.__ndbc1b4c900ffe48d575b5da5> debugData, bool anyResultFlagged, bool isFound) {
            ctc = debugData;
            this.anyResultFlagged = anyResultFlagged;
            this.isFound = isFound;
        }
    }
}
