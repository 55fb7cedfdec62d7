/*
 * Holds a Bluetooth device address as a 64-bit number, built either from that number or from an
 * InTheHand BluetoothAddress. Equality and the hash code use only the number, so two instances
 * with the same address behave as equal dictionary keys. Printing shows the low six bytes in hex.
 */
using InTheHand.Net;

namespace Bluetooth.Addressing
{
    public partial class DeviceAddress
    {
        private readonly ulong _addressAsUlong;

        internal DeviceAddress(BluetoothAddress a)
            : this(a.ToUInt64())
        {
        }

        public DeviceAddress(ulong a)
        {
            this._addressAsUlong = a;
        }

        public ulong AddressAsUlong
        {
            get { return this._addressAsUlong; }
        }

        /// <summary>
        /// Two missing addresses are equal; a missing one equals no present one.
        /// </summary>
        internal static bool AreEqual(DeviceAddress a, DeviceAddress b)
        {
            return a == null ? b == null : a.Equals(b);
        }

        /// <summary>
        /// The six address bytes in hex, most significant first, joined by colons.
        /// </summary>
        private string addressAsString()
        {
            var bytes = new string[6];
            for (int i = 0; i < 6; i++)
            {
                // Byte i is shifted down by 40 - 8i bits. For example, 0x001122334455 gives 00,
                // 11, 22, 33, 44, 55, and any bits above the low 48 are dropped.
                bytes[i] = ((this._addressAsUlong >> (8 * (5 - i))) & 0xFF).ToString("X2");
            }
            return string.Join(":", bytes);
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
            // Null or any object of another type is unequal.
            return toObj != null && this.AddressAsUlong == toObj.AddressAsUlong;
        }
    }
}
