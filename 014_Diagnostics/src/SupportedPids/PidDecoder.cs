#nullable enable
using System;
using System.Collections.Generic;

namespace SupportedPids
{
    /// <summary>
    /// Decodes the bitmask of supported parameter numbers reported by a vehicle.
    /// </summary>
    public abstract class PidDecoder<T>
    {
        /// <summary>
        /// Called for each set bit with the parameter number it stands for.
        /// </summary>
        protected abstract void OnBitSet(List<T> results, int pid);

        /// <summary>
        /// Parses the parameters 0x01 to 0x20.
        /// </summary>
        public List<T> ParseRange0(ReadOnlySpan<byte> data)
        {
            return ParseBytes(data, 0);
        }

        /// <summary>
        /// Parses the parameters 0x21 to 0x40.
        /// </summary>
        public List<T> ParseRange32(ReadOnlySpan<byte> data)
        {
            return ParseBytes(data, 32);
        }

        /// <summary>
        /// Parses the parameters 0x41 to 0x60.
        /// </summary>
        public List<T> ParseRange64(ReadOnlySpan<byte> data)
        {
            return ParseBytes(data, 64);
        }

        /// <summary>
        /// Parses the parameters 0x61 to 0x80.
        /// </summary>
        public List<T> ParseRange96(ReadOnlySpan<byte> data)
        {
            return ParseBytes(data, 96);
        }

        /// <summary>
        /// Parses the parameters 0x81 to 0xA0.
        /// </summary>
        public List<T> ParseRange128(ReadOnlySpan<byte> data)
        {
            return ParseBytes(data, 128);
        }

        /// <summary>
        /// Parses the parameters 0xA1 to 0xC0.
        /// </summary>
        public List<T> ParseRange160(ReadOnlySpan<byte> data)
        {
            return ParseBytes(data, 160);
        }

        /// <summary>
        /// Parses the parameters 0xC1 to 0xE0.
        /// </summary>
        public List<T> ParseRange192(ReadOnlySpan<byte> data)
        {
            return ParseBytes(data, 192);
        }

        /// <summary>
        /// Parses the parameters 0xE1 to 0x100.
        /// </summary>
        public List<T> ParseRange224(ReadOnlySpan<byte> data)
        {
            return ParseBytes(data, 224);
        }

        /// <summary>
        /// Parses the parameters 0x101 to 0x120.
        /// </summary>
        public List<T> ParseRange256(ReadOnlySpan<byte> data)
        {
            return ParseBytes(data, 256);
        }

        /// <summary>
        /// Parses the first four bytes as a big-endian bitmask.
        /// </summary>
        public List<T> ParseBytes(ReadOnlySpan<byte> data, int offset)
        {
            if (data.Length >= 4)
            {
                // The vehicle sends the mask most significant byte first, so data[0] fills bits 24
                // to 31. Bytes after the fourth are ignored.
                uint mask = CombineBytes(data[0], data[1], data[2], data[3]);
                return ParseBitmask(mask, offset);
            }
            // Fewer than four bytes yield an empty list rather than an exception, so a short reply
            // reads as no parameters supported.
            return new List<T>(0);
        }

        /// <summary>
        /// Walks the bitmask from the highest bit down and reports each set bit.
        /// </summary>
        public List<T> ParseBitmask(uint mask, int offset)
        {
            List<T> results = new List<T>();
            // A zero mask returns at once without calling OnBitSet.
            if (mask == 0u)
            {
                return results;
            }
            // The top bit stands for the first parameter of the range, so the walk starts at bit
            // 31 and moves right; index 0 maps to offset + 1.
            uint bit = 0x80000000u;
            for (int index = 0; index < 32; index++)
            {
                if ((mask & bit) != 0u)
                {
                    // For example, mask 0xBE1FA813 with offset 0 reports 1 first, since its top
                    // bit is set; with offset 32 the same bit reports 33.
                    OnBitSet(results, index + 1 + offset);
                }
                bit >>= 1;
            }
            return results;
        }

        private static uint CombineBytes(byte first, byte second, byte third, byte fourth)
        {
            // Each byte is widened to uint before shifting, so the first byte reaches bit 31
            // without going through a signed int. The parts never overlap, so adding them gives
            // the same result as combining them with OR.
            return ((uint)first << 24) + ((uint)second << 16) + ((uint)third << 8) + fourth;
        }
    }
}
