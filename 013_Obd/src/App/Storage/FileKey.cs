/*
 * FileKey caches a normalized copy of its value when it is constructed and hashes by its string
 * form, so equal strings give equal hashes.
 */
namespace App.Storage {
    using Identity;

    partial class FileKey : EntryInfo {
        private readonly string normalizedValue;

        internal FileKey(int id, string name, string description, string value)
            : base(id, name, description, value) {
            this.normalizedValue = this.Normalize(value);
        }

        public override int GetHashCode() {
            return this.ToString().GetHashCode();
        }
    }
}
