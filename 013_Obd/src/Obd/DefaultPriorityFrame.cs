/*
 * Supplies a single-byte address through IHasAddress, using 0xF1 when no address is given.
 */
using Adapters;

namespace Obd
{
    internal partial class DefaultPriorityFrame : IHasAddress
    {
        private readonly byte _Address;

        public DefaultPriorityFrame(byte address = 0xF1)
        {
            _Address = address;
        }

        public byte Address
        {
            get { return _Address; }
        }
    }
}
