namespace Bluetooth.Addressing
{
    public partial class DeviceEntry
    {
        private string _description;
        private readonly DeviceAddress _address;
        private bool _isPaired;

        /// <summary>
        /// The address is fixed for the entry's lifetime; the description and paired flag are set
        /// through properties.
        /// </summary>
        public DeviceEntry(string description, DeviceAddress address, bool isPaired)
        {
            this.Description = description;
            this._address = address;
            this.IsPaired = isPaired;
        }

        public override string ToString()
        {
            return this.Description;
        }
    }
}
