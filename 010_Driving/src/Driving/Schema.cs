/*
 * Holds forty read-only names filled from text resources, plus an enum of forty kinds that the
 * table and column attributes pass to GetColumnName when they are constructed. The attribute
 * result becomes the name that SQLite maps an entity or property to. The static constructor fills
 * every field before any static member of Schema runs, so the attributes never reach GetColumnName
 * before the fields are set. All names are fixed for the life of the process after that.
 */
using App.Text;


namespace Driving
{
    internal static class Schema
    {
        /// <summary>
        /// Each field is readonly, so only the static constructor can assign it. The suffixes run
        /// from 00 to 39, the same range as ColumnKind.
        /// </summary>
        private static readonly string _name00;
        private static readonly string _name01;
        private static readonly string _name02;
        private static readonly string _name03;
        private static readonly string _name04;
        private static readonly string _name05;
        private static readonly string _name06;
        private static readonly string _name07;
        private static readonly string _name08;
        private static readonly string _name09;
        private static readonly string _name10;
        private static readonly string _name11;
        private static readonly string _name12;
        private static readonly string _name13;
        private static readonly string _name14;
        private static readonly string _name15;
        private static readonly string _name16;
        private static readonly string _name17;
        private static readonly string _name18;
        private static readonly string _name19;
        private static readonly string _name20;
        private static readonly string _name21;
        private static readonly string _name22;
        private static readonly string _name23;
        private static readonly string _name24;
        private static readonly string _name25;
        private static readonly string _name26;
        private static readonly string _name27;
        private static readonly string _name28;
        private static readonly string _name29;
        private static readonly string _name30;
        private static readonly string _name31;
        private static readonly string _name32;
        private static readonly string _name33;
        private static readonly string _name34;
        private static readonly string _name35;
        private static readonly string _name36;
        private static readonly string _name37;
        private static readonly string _name38;
        private static readonly string _name39;

        /// <summary>
        /// The runtime runs this once, before the first access to any static member of Schema. If
        /// any resource getter throws, the type fails to initialize, and every later use of Schema
        /// throws TypeInitializationException, including the attribute constructors.
        /// </summary>
        static Schema()
        {
            // Each getter is called only here, and its result is kept in its field for the rest of
            // the process.
            _name00 = TextResources.GetText1028Len4();
            _name01 = TextResources.GetText4750Len18();
            _name02 = TextResources.GetText4694Len14();
            _name03 = TextResources.GetText796Len16();
            _name04 = TextResources.GetText4454Len16();
            _name05 = TextResources.GetText1772Len22();
            _name06 = TextResources.GetText3192Len28();
            _name07 = TextResources.GetText1516Len18();
            _name08 = TextResources.GetText3724Len16();
            _name09 = TextResources.GetText3570Len24();
            _name10 = TextResources.GetText3288Len28();
            _name11 = TextResources.GetText2816Len42();
            _name12 = TextResources.GetText2360Len28();
            _name13 = TextResources.GetText2014Len32();
            _name14 = TextResources.GetText1686Len22();
            _name15 = TextResources.GetText1462Len26();
            _name16 = TextResources.GetText4640Len30();
            _name17 = TextResources.GetText1178Len26();
            _name18 = TextResources.GetText636Len28();
            _name19 = TextResources.GetText2228Len22();
            _name20 = TextResources.GetText4868Len24();
            _name21 = TextResources.GetText1952Len6();
            _name22 = TextResources.GetText1134Len8();
            _name23 = TextResources.GetText1652Len18();
            _name24 = TextResources.GetText4566Len16();
            _name25 = TextResources.GetText88Len8();
            _name26 = TextResources.GetText1188Len16();
            _name27 = TextResources.GetText646Len18();
            _name28 = TextResources.GetText3926Len18();
            _name29 = TextResources.GetText3632Len28();
            _name30 = TextResources.GetText3398Len26();
            _name31 = TextResources.GetText174Len44();
            _name32 = TextResources.GetText768Len44();
            _name33 = TextResources.GetText1958Len14();
            _name34 = TextResources.GetText1794Len8();
            _name35 = TextResources.GetText1652Len34();
            _name36 = TextResources.GetText4278Len36();
            _name37 = TextResources.GetText716Len32();
            _name38 = TextResources.GetText3676Len48();
            _name39 = TextResources.GetText248Len14();
        }

        /// <summary>
        /// Attribute arguments must be constants, so the attributes take one of these values and
        /// resolve the string name when the attribute object is constructed. The values run from 0
        /// to 39 with no gaps.
        /// </summary>
        internal enum ColumnKind
        {
            /// <summary>
            /// Explicit values pin each member's number, so adding or reordering members would not
            /// shift the others. For example, Kind35 used by Note stays 35.
            /// </summary>
            Kind00 = 0,
            Kind01 = 1,
            Kind02 = 2,
            Kind03 = 3,
            Kind04 = 4,
            Kind05 = 5,
            Kind06 = 6,
            Kind07 = 7,
            Kind08 = 8,
            Kind09 = 9,
            Kind10 = 10,
            Kind11 = 11,
            Kind12 = 12,
            Kind13 = 13,
            Kind14 = 14,
            Kind15 = 15,
            Kind16 = 16,
            Kind17 = 17,
            Kind18 = 18,
            Kind19 = 19,
            Kind20 = 20,
            Kind21 = 21,
            Kind22 = 22,
            Kind23 = 23,
            Kind24 = 24,
            Kind25 = 25,
            Kind26 = 26,
            Kind27 = 27,
            Kind28 = 28,
            Kind29 = 29,
            Kind30 = 30,
            Kind31 = 31,
            Kind32 = 32,
            Kind33 = 33,
            Kind34 = 34,
            Kind35 = 35,
            Kind36 = 36,
            Kind37 = 37,
            Kind38 = 38,
            Kind39 = 39
        }
    }
}
