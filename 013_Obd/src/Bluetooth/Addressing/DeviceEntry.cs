/*
 * Records a device that can be connected to: a changeable description, a fixed address, and a
 * paired flag that SocketConnection sets once its socket connects. The text form is the
 * description alone.
 */
namespace Bluetooth.Addressing
{
    public partial class DeviceEntry
    {
        private string _description;
        private readonly DeviceAddress _address;
        private bool _isPaired;

        public DeviceEntry(string description, DeviceAddress address, bool isPaired)
        {
            this.Description = description;
            this._address = address;
            this.IsPaired = isPaired;
        }

        public string Description
        {
            get { return this._description; }
            set { this._description = value; }
        }

        public DeviceAddress Address
        {
            get { return this._address; }
        }

        public bool IsPaired
        {
            get { return this._isPaired; }
            set { this._isPaired = value; }
        }

        public override string ToString()
        {
            // Returns null if the entry was built with a null description.
            return this.Description;
        }
    }
}
