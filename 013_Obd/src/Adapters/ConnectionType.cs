/*
 * Lists connection types numbered 0 to 6, and every member except J2534 is tagged with a
 * GeneralResourcefulDescription key. SerialPort is 0, the default.
 */
using WelmeBex.Resources.General;

namespace Adapters
{
    public enum ConnectionType
    {
        [GeneralResourcefulDescription("SerialPortDescriptionText")]
        SerialPort = 0,
        [GeneralResourcefulDescription("USBText")]
        Usb = 1,
        [GeneralResourcefulDescription("WifiDescriptionText")]
        Wifi = 2,
        [GeneralResourcefulDescription("BluetoothText")]
        Bluetooth = 3,
        [GeneralResourcefulDescription("DemoModeCaption")]
        DemoMode = 4,
        [GeneralResourcefulDescription("BluetoothLEText")]
        BluetoothLE = 5,
        /// <summary>
        /// J2534 is the only member here with no description attribute.
        /// </summary>
        J2534 = 6,
    }
}
