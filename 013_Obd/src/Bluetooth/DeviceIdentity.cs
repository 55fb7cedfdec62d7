/*
 * Wraps an InTheHand BluetoothDevice, together with a debounce value and an enumeration flag, as
 * an IDeviceInfo. Identity rests on MacAddress alone: two instances with the same MacAddress are
 * equal and hash alike, whatever device object each one wraps.
 */
using InTheHand.Bluetooth;

namespace Bluetooth
{
    internal partial class DeviceIdentity : IDeviceInfo
    {
        private readonly BluetoothDevice _bleDevice;
        private readonly int _debounce;
        private bool _isPaired;
        private bool _isConnected;
        private readonly bool _useLegacyEnumeration;

        internal DeviceIdentity(BluetoothDevice bleDevice, int debounce, bool useLegacyEnumeration)
        {
            this._bleDevice = bleDevice;
            this._debounce = debounce;
            this._useLegacyEnumeration = useLegacyEnumeration;
        }

        public override string ToString()
        {
            return this.Description;
        }

        public override int GetHashCode()
        {
            return MacAddress.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // The same instance is equal without comparing addresses.
            if (obj == this)
                return true;
            var toObj = obj as DeviceIdentity;
            return toObj != null && this.MacAddress == toObj.MacAddress;
        }
    }
}
