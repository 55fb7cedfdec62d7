/*
 * Wraps a byte payload in a segment that covers the whole list.
 */
using System.Collections.Generic;

namespace Obd
{
    internal class ByteBuffer
    {
        private ByteSegment _PayloadList;

        internal ByteBuffer(IList<byte> payload)
        {
            _PayloadList = new ByteSegment(payload);
        }
    }
}
