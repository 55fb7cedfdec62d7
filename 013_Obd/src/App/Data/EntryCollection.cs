/*
 * Gives EntryCollection value equality. Equals returns true for the same reference and false for
 * null or any object that is not an EntryCollection. Otherwise it defers to HasSameEntries, while
 * GetHashCode keeps the base hash.
 */
namespace App.Data {
    using System.Collections.Generic;

    public partial class EntryCollection : IdentifiedObject {
        private int revision;
        private List<FileEntry> entries;

        public override bool Equals(object obj) {
            if (ReferenceEquals(this, obj)) {
                return true;
            }

            var page = obj as EntryCollection;
            if (ReferenceEquals(page, null)) {
                return false;
            }

            return this.HasSameEntries(page);
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }
}
