using System.Collections;
using System.Collections.Generic;

namespace Obd
{
    /// <summary>
    /// Represents a collection of Diagnostic Trouble Code (DTC) entries.
    /// </summary>
    public class DtcCollection : IEnumerable<DtcStatusEntry>
    {
        /// <summary>
        /// No public way to add entries; the list starts empty.
        /// </summary>
        private readonly List<DtcStatusEntry> _Items = new List<DtcStatusEntry>();

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>An enumerator for the collection.</returns>
        public IEnumerator<DtcStatusEntry> GetEnumerator()
        {
            // Enumerates the live list, so changes to it while enumerating make the enumerator
            // throw.
            return _Items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
