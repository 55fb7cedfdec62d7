/*
 * Extends EntryInfo with selection, support, group, order and count fields, and hashes by its text
 * form.
 */
using Identity;

namespace Resources
{
    internal class ScanItem : EntryInfo
    {
        private bool m_isSelected;
        private bool m_isSupported;
        private int m_group;
        private int m_order;
        private int m_count;

        internal ScanItem(int id, string name, string shortName, string description) : base(id, name, shortName, description)
        {
        }

        /// <summary>
        /// The hash follows ToString, so a stored key whose text changes ends up in the wrong
        /// bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }
    }
}
