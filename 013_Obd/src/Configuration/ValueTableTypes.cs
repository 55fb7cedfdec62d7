/*
 * Defines small configuration types: an index list, an index tagged as start or end, an optional
 * flag, a holder with a private cursor over an expression, and three exception types.
 * ConfigurationException and ParseException always prefix their message with text from
 * StringDecoder; FormattedException does so only when addPrefix is true.
 */
using System;
using App.StringDecoding;
using Nodes;

namespace Configuration
{
    internal struct IndexSet
    {
        private readonly int[] indexes;

        /// <summary>
        /// Wraps a single index, e.g. 3 becomes the array {3}.
        /// </summary>
        public IndexSet(int index)
            : this(new int[] { index })
        {
        }

        public IndexSet(int[] indexes)
        {
            this.indexes = indexes;
        }
    }

    public class ConfigurationException : Exception
    {
        public ConfigurationException(string message)
            : base(string.Concat(StringDecoder.akpc(), message))
        {
        }
    }

    public class ParseException : Exception
    {
        public ParseException(string message)
            : base(string.Concat(StringDecoder.akpb(), message))
        {
        }
    }

    internal class Holder
    {
        private readonly OptionalFlag flag;

        internal Holder(OptionalFlag flag)
        {
            this.flag = flag;
        }

        private class SourceCursor
        {
            private readonly ExpressionBase expression;
            /// <summary>
            /// position and finished start at 0 and false.
            /// </summary>
            private int position;
            private bool finished;

            public SourceCursor(ExpressionBase expression)
            {
                this.expression = expression;
            }
        }
    }

    public struct OptionalFlag
    {
        private readonly bool value;

        /// <summary>
        /// Defaults to false, which also matches default(OptionalFlag).
        /// </summary>
        public OptionalFlag(bool value = false)
        {
            this.value = value;
        }
    }

    internal struct TypedIndex
    {
        public readonly int Index;
        public readonly IndexKind Kind;

        public TypedIndex(int index, IndexKind kind)
        {
            Index = index;
            Kind = kind;
        }

        public enum IndexKind
        {
            /// <summary>
            /// Start is 0 and End is 1, so a default TypedIndex has Kind Start.
            /// </summary>
            Start = 0,
            End = 1,
        }
    }

    public class FormattedException : Exception
    {
        public FormattedException(string message, bool addPrefix)
            : base(addPrefix ? string.Concat(StringDecoder.aknk(), message) : message)
        {
        }
    }
}
