using App.Resources;
using SQLite;

namespace Commands
{
    internal partial class Schema
    {
        private static readonly string text00;
        private static readonly string text01;
        private static readonly string text02;
        private static readonly string text03;
        private static readonly string text04;
        private static readonly string text05;
        private static readonly string text06;
        private static readonly string text07;
        private static readonly string text08;
        private static readonly string text09;
        private static readonly string text10;
        private static readonly string text11;
        private static readonly string text12;
        private static readonly string text13;
        private static readonly string text14;
        private static readonly string text15;
        private static readonly string text16;
        private static readonly string text17;
        private static readonly string text18;
        private static readonly string text19;

        public Schema()
        {
        }

        /// <summary>
        /// Runs once per AppDomain, before any Schema member is first used. An exception thrown
        /// here surfaces as a TypeInitializationException and leaves Schema unusable afterwards.
        /// </summary>
        static Schema()
        {
            text00 = (string)ResourceUnpacker.DecodeSlice3000_20();
            text01 = (string)ResourceUnpacker.DecodeSlice500_4();
            text02 = (string)ResourceUnpacker.DecodeSlice2778_18();
            text03 = (string)ResourceUnpacker.DecodeSlice1298_8();
            text04 = (string)ResourceUnpacker.DecodeSlice2226_16();
            text05 = (string)ResourceUnpacker.DecodeSlice1942_6();
            text06 = (string)ResourceUnpacker.DecodeSlice11094_10();
            text07 = (string)ResourceUnpacker.DecodeSlice1876_22();
            text08 = (string)ResourceUnpacker.DecodeSlice1590_20();
            text09 = (string)ResourceUnpacker.DecodeSlice8384_14();
            text10 = (string)ResourceUnpacker.DecodeSlice1318_24();
            text11 = (string)ResourceUnpacker.DecodeSlice9308_14();
            text12 = (string)ResourceUnpacker.DecodeSlice488_16();
            text13 = (string)ResourceUnpacker.DecodeSlice2936_10();
            text14 = (string)ResourceUnpacker.DecodeSlice11608_22();
            text15 = (string)ResourceUnpacker.DecodeSlice15300_32();
            text16 = (string)ResourceUnpacker.DecodeSlice14768_14();
            text17 = (string)ResourceUnpacker.DecodeSlice14664_28();
            text18 = (string)ResourceUnpacker.DecodeSlice14170_24();
            text19 = (string)ResourceUnpacker.DecodeSlice13696_28();
        }

        /// <summary>
        /// Attribute arguments are compiled into metadata as the enum's integer value. Reordering
        /// or inserting members silently changes which name every tagged table or column resolves
        /// to.
        /// </summary>
        internal enum ColumnKind
        {
            Slot00,
            Slot01,
            Slot02,
            Slot03,
            Slot04,
            Slot05,
            Slot06,
            Slot07,
            Slot08,
            Slot09,
            Slot10,
            Slot11,
            Slot12,
            Slot13,
            Slot14,
            Slot15,
            Slot16,
            Slot17,
            Slot18,
            Slot19,
        }
    }

    internal class SchemaTableAttribute : TableAttribute
    {
        /// <summary>
        /// The name is computed when reflection builds the attribute, for example when sqlite-net
        /// maps a type. That also triggers Schema's static initialisation.
        /// </summary>
        internal SchemaTableAttribute(Schema.ColumnKind kind)
            : base(Schema.cfw(kind))
        {
        }
    }

    internal class SchemaColumnAttribute : ColumnAttribute
    {
        internal SchemaColumnAttribute(Schema.ColumnKind kind)
            : base(Schema.cfw(kind))
        {
        }
    }

    /// <summary>
    /// The table name comes from slot 14 at mapping time, not from the class name. Changing the
    /// slot renames the table the store reads and writes.
    /// </summary>
    [SchemaTable(Schema.ColumnKind.Slot14)]
    public class Entry
    {
        private int id;
        private string name;
        private string value;

        public Entry()
        {
        }
    }

    public static class Texts
    {
        public static readonly string TextA;
        public static readonly string TextB;
        internal static readonly string TextC;

        /// <summary>
        /// All three values are set exactly once here and are read-only afterwards.
        /// </summary>
        static Texts()
        {
            TextA = (string)ResourceUnpacker.DecodeSlice444_6();
            TextB = (string)ResourceUnpacker.DecodeSlice12484_22();
            TextC = (string)ResourceUnpacker.DecodeSlice12484_34();
        }
    }
}
