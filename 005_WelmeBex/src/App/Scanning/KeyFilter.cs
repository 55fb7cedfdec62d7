using PidSource;
using System.Collections.Generic;
using System.Linq;

namespace App.Scanning
{
    /// <summary>
    /// Holds the set of keys of a group of entries.
    /// </summary>
    public class KeyFilter
    {
        /// <summary>
        /// Duplicate keys collapse to one, so the set holds each key once however many entries
        /// share it.
        /// </summary>
        private readonly HashSet<string> mParameterTemplatesInUploadQueue;

        /// <summary>
        /// Collects the key of every entry passed in.
        /// </summary>
        public KeyFilter(IEnumerable<KeyEntry> manifestPTs)
        {
            // Reads every entry once, here; an empty sequence gives an empty set.
            mParameterTemplatesInUploadQueue = new HashSet<string>(manifestPTs.Select(pt => pt.GetKey()));
        }
    }
}
