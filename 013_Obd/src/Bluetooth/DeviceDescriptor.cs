/*
 * Describes an adapter to connect to by name, MAC address text and GearSelectionMode; the mode is
 * fixed when the object is built.
 */
using App.StringDecoding;
using Communication;

namespace Bluetooth
{
    public partial class DeviceDescriptor : DescribedTarget
    {
        private string _adapterName;
        private string _mac;
        private readonly GearSelectionMode _connectionMode;
        private static readonly string DefaultText;

        public DeviceDescriptor(string adapterName, string macAddress, GearSelectionMode connectionMode)
        {
            this.AdapterName = adapterName;
            this.MacAddress = macAddress;
            this._connectionMode = connectionMode;
        }

        private DeviceDescriptor()
        {
        }

        /// <summary>
        /// Sets DefaultText once from StringDecoder, before the type is first used.
        /// </summary>
        static DeviceDescriptor()
        {
            DefaultText = (string)StringDecoder.GetDeviceDescriptorText();
        }
    }
}
