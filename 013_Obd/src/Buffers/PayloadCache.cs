using System;
using System.Collections.Generic;

namespace Buffers
{
    /// <summary>
    ///   Holds payloads keyed by an integer.
    /// </summary>
    internal class PayloadCache : Dictionary<int, ReadOnlyMemory<byte>>
    {
        /// <summary>Initializes a new instance of the <see cref="PayloadCache" /> class.</summary>
        internal PayloadCache(int capacity)
            : base(capacity) { }
    }
}
