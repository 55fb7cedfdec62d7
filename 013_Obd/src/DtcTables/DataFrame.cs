/*
 * Wraps a list of bytes as a ByteBuffer, passing the list straight to the base constructor.
 */
using System.Collections.Generic;
using Obd;

namespace DtcTables
{
    internal class DataFrame : ByteBuffer
    {
        internal DataFrame(IList<byte> bytes)
            : base(bytes) { }
    }
}
