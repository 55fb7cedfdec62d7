/*
 * Supplies SQLite table and column names from packed resources instead of literals. Schema's
 * static constructor loads twenty strings, as many as there are ColumnKind values. The two
 * attribute classes turn a ColumnKind into a name through Schema.cfw and hand it to the SQLite
 * TableAttribute or ColumnAttribute base. Entry is tagged with one such kind for its table. Texts
 * loads three more strings the same way.
 */
using App.Resources;
using SQLite;

namespace Commands
{
    internal partial class Schema
    {
        /// <summary>
        /// These twenty fields are static readonly, so the static constructor fills them once and
        /// nothing reassigns them later.
        /// </summary>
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
        /// Runs once, before the first instance is made or any static member such as cfw is used,
        /// so all twenty texts are loaded before any name is looked up.
        /// </summary>
        static Schema()
        {
            text00 = (string)ResourceUnpacker.ReadTextAt3000Len20();
            text01 = (string)ResourceUnpacker.ReadTextAt500Len4();
            text02 = (string)ResourceUnpacker.ReadTextAt2778Len18();
            text03 = (string)ResourceUnpacker.ReadTextAt1298Len8();
            text04 = (string)ResourceUnpacker.ReadTextAt2226Len16();
            text05 = (string)ResourceUnpacker.ReadTextAt1942Len6();
            text06 = (string)ResourceUnpacker.ReadTextAt11094Len10();
            text07 = (string)ResourceUnpacker.ReadTextAt1876Len22();
            text08 = (string)ResourceUnpacker.ReadTextAt1590Len20();
            text09 = (string)ResourceUnpacker.ReadTextAt8384Len14();
            text10 = (string)ResourceUnpacker.ReadTextAt1318Len24();
            text11 = (string)ResourceUnpacker.ReadTextAt9308Len14();
            text12 = (string)ResourceUnpacker.ReadTextAt488Len16();
            text13 = (string)ResourceUnpacker.ReadTextAt2936Len10();
            text14 = (string)ResourceUnpacker.ReadTextAt11608Len22();
            text15 = (string)ResourceUnpacker.ReadTextAt15300Len32();
            text16 = (string)ResourceUnpacker.ReadTextAt14768Len14();
            text17 = (string)ResourceUnpacker.ReadTextAt14664Len28();
            text18 = (string)ResourceUnpacker.ReadTextAt14170Len24();
            text19 = (string)ResourceUnpacker.ReadTextAt13696Len28();
        }

        /// <summary>
        /// Values are numbered implicitly, from Slot00 as 0 up to Slot19 as 19.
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
        /// The attribute argument is evaluated when the attribute is read by reflection, and that
        /// call to cfw triggers Schema's static constructor first.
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
    /// The table name for Entry is whatever cfw returns for Slot14, the kind numbered 14.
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
        /// Runs once, before the first access to TextA, TextB or TextC.
        /// </summary>
        static Texts()
        {
            TextA = (string)ResourceUnpacker.ReadTextAt444Len6();
            TextB = (string)ResourceUnpacker.ReadTextAt12484Len22();
            TextC = (string)ResourceUnpacker.ReadTextAt12484Len34();
        }
    }
}
