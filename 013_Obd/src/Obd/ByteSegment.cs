/*
 * Describes a window into a byte list by a start offset and a length, and keeps a reference to
 * that list.
 */
using System.Collections.Generic;

namespace Obd
{
    /// <summary>
    /// Represents a payload buffer.
    /// </summary>
    internal struct ByteSegment
    {
        private IList<byte> _Payload;
        private readonly int _OriginalOffset;
        private readonly int _Length;

        internal ByteSegment(IList<byte> payload)
        {
            _Payload = payload;
            _OriginalOffset = 0;
            // The length is read from Count only once, so a later change in the list's size does
            // not change this segment.
            _Length = payload.Count;
        }

        /// <summary>
        /// Callers must keep offset plus length within payload.Count, because the constructor does
        /// not check it.
        /// </summary>
        internal ByteSegment(IList<byte> payload, int offset, int length)
        {
            _Payload = payload;
            _OriginalOffset = offset;
            _Length = length;
        }
    }
}
