/*
 * Byte-span copy helpers that check lengths and offsets first, throwing
 * ArgumentOutOfRangeException with the offending value instead of writing out of range. The
 * indexed overloads share one element-by-element loop.
 */
using System;
using System.Runtime.CompilerServices;

namespace WelmeBex.Core
{
    public static class CollectionUtility
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Copy(ReadOnlySpan<byte> source, Span<byte> destination)
        {
            // A shorter source is allowed: only its bytes are written, at the start of
            // destination, and the rest of destination is left unchanged.
            if (source.Length > destination.Length)
                throw new ArgumentOutOfRangeException($"{nameof(source)}.{nameof(source.Length)}", source.Length, $"The {nameof(source)} {nameof(ReadOnlySpan<byte>)} cannot be longer than the {nameof(destination)} {nameof(Span<byte>)}.");

            source.CopyTo(destination);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Copy(ReadOnlySpan<byte> source, Span<byte> destination, int destinationIndex)
        {
            // destinationIndex must lie in the range 0 up to, but not including,
            // destination.Length, even when the source is empty.
            if (destinationIndex < 0 || destinationIndex >= destination.Length)
                throw new ArgumentOutOfRangeException($"{nameof(destinationIndex)}", destinationIndex, $"{nameof(destinationIndex)} cannot be negative or greater than or equal to the {nameof(destination)} {nameof(Span<byte>)}'s length.");

            // Example: a 3-byte source into a 5-byte destination at index 2 gives 3 + 2 = 5, which
            // is not over 5, so it fills destination[2..4].
            if (source.Length + destinationIndex > destination.Length)
                throw new ArgumentOutOfRangeException($"{nameof(source)}.{nameof(source.Length)} + {nameof(destinationIndex)}", source.Length + destinationIndex, $"The {nameof(source)} {nameof(ReadOnlySpan<byte>)} cannot be longer than the destination {nameof(Span<byte>)} minus the {nameof(destinationIndex)}.");

            CopyImplementation(source, 0, destination, destinationIndex, source.Length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Copy(ReadOnlySpan<byte> source, int sourceIndex, Span<byte> destination, int destinationIndex)
        {
            // sourceIndex must be an index inside the source, so an empty source always throws
            // here.
            if (sourceIndex < 0 || sourceIndex >= source.Length)
                throw new ArgumentOutOfRangeException($"{nameof(sourceIndex)}", sourceIndex, $"{nameof(sourceIndex)} cannot be negative or greater than or equal to the {nameof(source)} {nameof(ReadOnlySpan<byte>)}'s length.");

            if (destinationIndex < 0 || destinationIndex >= destination.Length)
                throw new ArgumentOutOfRangeException($"{nameof(destinationIndex)}", destinationIndex, $"{nameof(destinationIndex)} cannot be negative or greater than or equal to the {nameof(destination)} {nameof(Span<byte>)}'s length.");

            // Example: a 6-byte source from index 2 leaves 4 bytes. A 5-byte destination at index
            // 1 has room for 4, so the copy passes, taking source[2..5] into destination[1..4].
            if (source.Length - sourceIndex > destination.Length - destinationIndex)
                throw new ArgumentOutOfRangeException($"{nameof(destination)}.{nameof(destination.Length)} - {nameof(destinationIndex)}", destination.Length - destinationIndex, $"The {nameof(destination)} {nameof(Span<byte>)} length minus the {nameof(destinationIndex)} cannot be greater than the {nameof(source)} {nameof(ReadOnlySpan<byte>)} length minus the {nameof(sourceIndex)}.");

            // Everything from sourceIndex to the end of the source is copied; no count parameter
            // exists.
            var itemsToCopy = source.Length - sourceIndex;

            CopyImplementation(source, sourceIndex, destination, destinationIndex, itemsToCopy);
        }

        /// <summary>
        /// Does no checks of its own and relies on the public overloads having validated the
        /// ranges. Each byte is read and written through the span indexers one at a time.
        /// </summary>
        private static void CopyImplementation(ReadOnlySpan<byte> source, int sourceIndex, Span<byte> destination, int destinationIndex, int itemsToCopy)
        {
            for (int i = 0; i < itemsToCopy; i++)
            {
                destination[i + destinationIndex] = source[i + sourceIndex];
            }
        }
    }
}
