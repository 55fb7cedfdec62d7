/*
 * Small holder types that only store their constructor arguments: an array element with a record
 * parser, a byte code with a value or a message parser, or a single number.
 */
using App.Caching;

namespace Catalog
{
    internal class DescriptorHolder
    {
        private readonly ArrayElement element;
        private readonly RecordParser parser;

        internal DescriptorHolder(ArrayElement element, RecordParser parser)
        {
            this.element = element;
            this.parser = parser;
        }
    }

    internal partial class CodedValue
    {
        private readonly byte code;

        internal CodedValue(byte code, wo value)
        {
            this.code = code;
            // The value is stored in mij exactly as passed.
            mij = value;
        }
    }

    internal class CodedPayload
    {
        /// <summary>
        /// Readonly, so the code cannot change after construction.
        /// </summary>
        private readonly byte code;
        private readonly MessageParser parser;

        internal CodedPayload(byte code, MessageParser parser)
        {
            this.code = code;
            this.parser = parser;
        }
    }

    internal class NumberedValue
    {
        private readonly int number;

        internal NumberedValue(int number)
        {
            this.number = number;
        }
    }
}
