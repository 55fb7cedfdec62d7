/*
 * Identifies an ECU by a 16-bit address plus an extension byte and a sub-address byte, so it can
 * serve as a dictionary key and be sorted. Equality and hashing use all three parts. Ordering
 * packs the three parts into one long key. The shared Default instance uses address 0 and is
 * marked as default, but that flag plays no part in equality or ordering.
 */
using System;
using App.StringDecoding;

namespace Obd
{
    public partial class EcuAddress : IComparable
    {
        private readonly bool _IsDefault;
        private readonly ushort _Address;
        private byte _Extension;
        private byte _SubAddress;

        public EcuAddress(ushort address)
        {
            _Address = address;
        }

        private EcuAddress(ushort address, bool isDefault) : this(address)
        {
            _IsDefault = isDefault;
        }

        public override string ToString()
        {
            // The format string is fetched from StringDecoder on every call.
            return _Address.ToString((string)StringDecoder.DecodeAddressFormat());
        }

        public override bool Equals(object obj)
        {
            var other = obj as EcuAddress;
            return other != null && IsSameAs(other);
        }

        public override int GetHashCode()
        {
            // For example, address 0x10 with extension 1 and sub-address 0 gives 16 + 65535 =
            // 65551. Equal addresses always produce equal hashes, because the hash uses the same
            // three parts as IsSameAs.
            return _Address + _Extension * 65535 + _SubAddress * 248187342;
        }

        /// <summary>
        /// Equal when address, extension and sub-address all match, the parts the hash is made of.
        /// </summary>
        private bool IsSameAs(EcuAddress other)
        {
            return _Address == other._Address && _Extension == other._Extension && _SubAddress == other._SubAddress;
        }

        /// <summary>
        /// Orders by address, then extension, then sub-address.
        /// </summary>
        private static long SortKey(EcuAddress address)
        {
            // For example, address 0x0102, extension 3 and sub-address 4 pack to 0x01020304. The
            // address therefore decides the order first, then the extension, then the sub-address.
            return ((long)address._Address << 16) | ((long)address._Extension << 8) | address._SubAddress;
        }

        public int CompareTo(object obj)
        {
            var other = obj as EcuAddress;
            if (other != null)
            {
                return SortKey(this).CompareTo(SortKey(other));
            }

            // Null, or an object that is not an EcuAddress, sorts before this instance.
            return 1;
        }

        /// <summary>
        /// Default sits at address 0 with the default flag set, yet it equals any plain address 0
        /// that has zero extension and zero sub-address.
        /// </summary>
        internal static readonly EcuAddress Default = new EcuAddress(0, true);
    }
}
