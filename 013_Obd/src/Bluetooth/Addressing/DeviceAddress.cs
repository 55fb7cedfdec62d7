using InTheHand.Net;

namespace Bluetooth.Addressing
{
    public partial class DeviceAddress
    {
        /// <summary>
        /// Holds the raw 48-bit Bluetooth address as a number. Equality and hashing use only this
        /// value.
        /// </summary>
        private readonly ulong _addressAsUlong;

        /// <summary>
        /// Converts the library address to its numeric form, so values built either way compare
        /// equal.
        /// </summary>
        internal DeviceAddress(BluetoothAddress a)
            : this(a.ToUInt64())
        {
        }

        public DeviceAddress(ulong a)
        {
            this._addressAsUlong = a;
        }

        public override string ToString()
        {
            return this.addressAsString();
        }

        public override int GetHashCode()
        {
            return this.AddressAsUlong.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            var toObj = obj as DeviceAddress;
            return toObj != null && this.AddressAsUlong == toObj.AddressAsUlong;
        }
    }
}
