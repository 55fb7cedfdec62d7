using System;
using App.StringDecoding;

namespace Obd
{
    public partial class EcuAddress : IComparable
    {
        /// <summary>
        /// Set only through the private constructor; it is true only for Default.
        /// </summary>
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
            // The text comes from a format string decoded at call time.
            return Address.ToString((string)StringDecoder.DecodeAddressFormat());
        }

        public override bool Equals(object obj)
        {
            var other = obj as EcuAddress;
            return other != null && IsSameAs(other);
        }

        /// <summary>
        /// Unchecked int arithmetic, so large sub-address values wrap around. Equal addresses give
        /// equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            return Address + Extension * 65535 + SubAddress * 248187342;
        }

        public int CompareTo(object obj)
        {
            var other = obj as EcuAddress;
            if (other != null)
            {
                return SortKey(this).CompareTo(SortKey(other));
            }

            // Anything that is not an EcuAddress, null included, sorts before this one.
            return 1;
        }

        /// <summary>
        /// Address 0 marked as default; a public new EcuAddress(0) is still not flagged as default.
        /// </summary>
        internal static readonly EcuAddress Default = new EcuAddress(0, true);
    }
}
