/*
 * Delegate that turns a read-only byte span into one double sample.
 */
using System;

namespace Decoding
{
    internal delegate double SampleDecoder(ReadOnlySpan<byte> data);
}
