using Identity;

namespace Localization3
{
    /// <summary>
    /// Entry that adds two flags and three integers to the base entry; the constructor fills only
    /// the base fields, so all five start as false or zero.
    /// </summary>
    internal class ExtendedRecord : EntryInfo
    {
        private bool firstFlag;
        private bool secondFlag;
        private int firstValue;
        private int secondValue;
        private int thirdValue;

        internal ExtendedRecord(int id, string name, string description, string category)
            : base(id, name, description, category)
        {
        }
    }
}
