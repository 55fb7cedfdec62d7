using System.Linq;
using Bluetooth.Addressing;
using InTheHand.Net.Sockets;

namespace DeviceList
{
    /// <summary>
    /// finds the Bluetooth devices in range and the ones paired with this computer, through the
    /// computer's Bluetooth radio
    /// </summary>
    internal static class DeviceScanner
    {
        /// <summary>
        /// blocks while the radio searches; throws when the computer has no usable Bluetooth
        /// radio
        /// </summary>
        /// <returns>the devices found</returns>
        public static DeviceEntry[] FindDevices()
        {
            using (BluetoothClient Client = new BluetoothClient())
            {
                return Client.DiscoverDevices()
                    .Select(Info => new DeviceEntry(Info.DeviceName, new DeviceAddress(Info.DeviceAddress.ToUInt64()), Info.Authenticated))
                    .ToArray();
            }
        }
    }
}
