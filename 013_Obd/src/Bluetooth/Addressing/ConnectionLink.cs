/*
 * Wraps a DeviceEntry as a DescribedTarget for a connection, and describes itself with that
 * entry's text.
 */
using Communication;

namespace Bluetooth.Addressing
{
    public partial class ConnectionLink : DescribedTarget
    {
        private readonly DeviceEntry _entry;

        public ConnectionLink(DeviceEntry entry)
        {
            this._entry = entry;
        }

        public DeviceEntry Entry
        {
            get { return this._entry; }
        }

        internal override string Describe()
        {
            // This is the entry's Description, because DeviceEntry.ToString returns it.
            return this._entry.ToString();
        }
    }
}
