/*
 * Span-based types for stepping through a character span split on one separator character. Being
 * ref structs, they cannot be boxed, stored in class fields or held across an await.
 */
using System;
using System.Runtime.CompilerServices;

namespace WelmeBex.Core
{
    public ref struct StringSplitEnumerator
    {
        /// <summary>
        /// Not readonly, unlike separator, so members of the struct can replace it. It starts as
        /// the whole input.
        /// </summary>
        private ReadOnlySpan<char> _str;
        private readonly char separator;
        private StringSplitEntry current;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StringSplitEnumerator(ReadOnlySpan<char> str, char separator)
        {
            _str = str;
            this.separator = separator;
        }

        /// <summary>
        /// Only the struct itself can set Current. Before it is set, Current holds default, whose
        /// spans are empty.
        /// </summary>
        public StringSplitEntry Current
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => current;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set => current = value;
        }
    }

    /// <summary>
    /// One piece of the split: the text and the separator that followed it, both views into the
    /// original span.
    /// </summary>
    public readonly ref struct StringSplitEntry
    {
        private readonly ReadOnlySpan<char> line;
        private readonly ReadOnlySpan<char> separator;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StringSplitEntry(ReadOnlySpan<char> line, ReadOnlySpan<char> separator)
        {
            this.line = line;
            this.separator = separator;
        }

        public ReadOnlySpan<char> Line
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => line;
        }

        public ReadOnlySpan<char> Separator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => separator;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Deconstruct(out ReadOnlySpan<char> line, out ReadOnlySpan<char> separator)
        {
            line = Line;
            separator = Separator;
        }
    }
}
