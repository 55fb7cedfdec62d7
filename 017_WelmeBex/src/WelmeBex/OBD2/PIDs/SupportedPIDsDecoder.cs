using System;
using System.Collections.Generic;

namespace WelmeBex.OBD2
{
    /// <summary>
    /// Reads a supported-PID bitmap (PID 00, 20, 40... of mode 01; the same for mode 02, the
    /// TIDs of mode 05/06 and the MIDs of mode 06): four bytes, the top bit of the first byte
    /// standing for the range's first PID.
    /// </summary>
    public class SupportedPIDsDecoder : SupportedPids.PidDecoder<int>
    {
        private static readonly SupportedPIDsDecoder instance = new SupportedPIDsDecoder();

        protected override void OnBitSet(List<int> results, int pid)
        {
            results.Add(pid);
        }

        /// <summary>
        /// The numbers the bitmap lists, for the range that starts after the bitmap's own PID
        /// (range 0x20 lists 0x21-0x40).
        /// </summary>
        public static List<int> Decode(byte[] bitmap, int range)
        {
            return instance.ParseBytes(new ReadOnlySpan<byte>(bitmap), range);
        }
    }
}
