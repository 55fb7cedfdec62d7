using Communication;

namespace Bluetooth.Addressing
{
    public partial class ConnectionLink : DescribedTarget
    {
        private readonly DeviceEntry _entry;

        /// <summary>
        /// Wraps a discovered entry so that it can be offered as a connection target.
        /// </summary>
        public ConnectionLink(DeviceEntry entry)
        {
            this._entry = entry;
        }
    }
}
