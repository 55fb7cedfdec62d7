using System.Collections.Generic;

namespace App.Scanning
{ 
    /// <summary>
    /// A container of entries.
    /// </summary>
    public partial class ListMatcher
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ListMatcher" /> class.
        /// </summary>
        /// <param name="diffs">The entries.</param>
        public ListMatcher(IList<PidSource.DiffEntry> diffs) => mDiffs = diffs;
    }
}
