/*
 * Supplies the table and column names used by the sqlite-net attribute subclasses at the end of
 * the file. Each of the 79 strings, Name0 through Name78, comes from its own StringDecoder call
 * when the class is initialized. ColumnKind lists 79 members, Kind0 through Kind78. TableMapping
 * and ColumnMapping take a ColumnKind, resolve it through ColumnCatalog.GetName and pass the
 * result to their sqlite-net base constructors, which store it as the mapped name. The Record
 * classes therefore pick their table by enum member instead of by a literal string.
 */
using App.StringDecoding;

namespace App.Diagnostics
{
    internal partial class ColumnCatalog
    {
        /// <summary>
        /// Static readonly initializers in this part run once, in the order written, no later than
        /// the first access to a static field. The explicit string cast throws if a decoder result
        /// is not a string. Any exception thrown here surfaces as a TypeInitializationException,
        /// and ColumnCatalog then stays unusable for the rest of the run.
        /// </summary>
        private static readonly string Name0 = (string)StringDecoder.DecodeAt2406Len6();
        private static readonly string Name1 = (string)StringDecoder.DecodeAt2222Len4();
        private static readonly string Name2 = (string)StringDecoder.DecodeCatalogName2();
        private static readonly string Name3 = (string)StringDecoder.DecodeAt13868Len8();
        private static readonly string Name4 = (string)StringDecoder.DecodeAt92044Len22();
        private static readonly string Name5 = (string)StringDecoder.DecodeAt35300Len26();
        private static readonly string Name6 = (string)StringDecoder.DecodeAt47224Len40();
        private static readonly string Name7 = (string)StringDecoder.DecodeAt91492Len28();
        private static readonly string Name8 = (string)StringDecoder.DecodeAt20894Len22();
        private static readonly string Name9 = (string)StringDecoder.DecodeAt20874Len42();
        private static readonly string Name10 = (string)StringDecoder.DecodeAt10422Len12();
        private static readonly string Name11 = (string)StringDecoder.DecodeAt68556Len18();
        private static readonly string Name12 = (string)StringDecoder.DecodeCatalogName12();
        private static readonly string Name13 = (string)StringDecoder.DecodeAt8444Len16();
        private static readonly string Name14 = (string)StringDecoder.DecodeAt8398Len14();
        private static readonly string Name15 = (string)StringDecoder.DecodeCatalogName15();
        private static readonly string Name16 = (string)StringDecoder.DecodeCatalogName16();
        private static readonly string Name17 = (string)StringDecoder.DecodeCatalogName17();
        private static readonly string Name18 = (string)StringDecoder.DecodeAt67168Len32();
        private static readonly string Name19 = (string)StringDecoder.DecodeCatalogName19();
        private static readonly string Name20 = (string)StringDecoder.DecodeCatalogName20();
        private static readonly string Name21 = (string)StringDecoder.DecodeAt67168Len28();
        private static readonly string Name22 = (string)StringDecoder.DecodeAt11056Len8();
        private static readonly string Name23 = (string)StringDecoder.DecodeAt900Len18();
        private static readonly string Name24 = (string)StringDecoder.DecodeCatalogName24();
        private static readonly string Name25 = (string)StringDecoder.DecodeAt84506Len38();
        private static readonly string Name26 = (string)StringDecoder.DecodeAt82826Len24();
        private static readonly string Name27 = (string)StringDecoder.DecodeAt7134Len18();
        private static readonly string Name28 = (string)StringDecoder.DecodeAt80410Len8();
        private static readonly string Name29 = (string)StringDecoder.DecodeAt14530Len12();
        private static readonly string Name30 = (string)StringDecoder.DecodeAt49836Len22();
        private static readonly string Name31 = (string)StringDecoder.DecodeAt7140Len12();
        private static readonly string Name32 = (string)StringDecoder.DecodeAt78236Len16();
        private static readonly string Name33 = (string)StringDecoder.DecodeAt68540Len16();
        private static readonly string Name34 = (string)StringDecoder.DecodeAt34188Len16();
        private static readonly string Name35 = (string)StringDecoder.DecodeAt72830Len28();
        private static readonly string Name36 = (string)StringDecoder.DecodeAt126586Len22();
        private static readonly string Name37 = (string)StringDecoder.DecodeAt15000Len10();
        private static readonly string Name38 = (string)StringDecoder.DecodeAt11042Len14();
        private static readonly string Name39 = (string)StringDecoder.DecodeCatalogName39();
        private static readonly string Name40 = (string)StringDecoder.DecodeAt27262Len8();
        private static readonly string Name41 = (string)StringDecoder.DecodeAt63010Len34();
        private static readonly string Name42 = (string)StringDecoder.DecodeAt193084Len22();
        private static readonly string Name43 = (string)StringDecoder.DecodeAt4396Len14();
        private static readonly string Name44 = (string)StringDecoder.DecodeAt16830Len8();
        private static readonly string Name45 = (string)StringDecoder.DecodeAt139478Len12();
        private static readonly string Name46 = (string)StringDecoder.DecodeAt70080Len14();
        private static readonly string Name47 = (string)StringDecoder.DecodeAt69904Len16();
        private static readonly string Name48 = (string)StringDecoder.DecodeAt32134Len24();
        private static readonly string Name49 = (string)StringDecoder.DecodeCatalogName49();
        private static readonly string Name50 = (string)StringDecoder.DecodeAt66130Len26();
        private static readonly string Name51 = (string)StringDecoder.DecodeCatalogName51();
        private static readonly string Name52 = (string)StringDecoder.DecodeCatalogName52();
        private static readonly string Name53 = (string)StringDecoder.DecodeCatalogName53();
        private static readonly string Name54 = (string)StringDecoder.DecodeCatalogName54();
        private static readonly string Name55 = (string)StringDecoder.DecodeCatalogName55();
        private static readonly string Name56 = (string)StringDecoder.DecodeCatalogName56();
        private static readonly string Name57 = (string)StringDecoder.DecodeCatalogName57();
        private static readonly string Name58 = (string)StringDecoder.DecodeCatalogName58();
        private static readonly string Name59 = (string)StringDecoder.DecodeCatalogName59();
        private static readonly string Name60 = (string)StringDecoder.DecodeCatalogName60();
        private static readonly string Name61 = (string)StringDecoder.DecodeCatalogName61();
        private static readonly string Name62 = (string)StringDecoder.DecodeCatalogName62();
        private static readonly string Name63 = (string)StringDecoder.DecodeCatalogName63();
        private static readonly string Name64 = (string)StringDecoder.DecodeCatalogName64();
        private static readonly string Name65 = (string)StringDecoder.DecodeCatalogName65();
        private static readonly string Name66 = (string)StringDecoder.DecodeCatalogName66();
        private static readonly string Name67 = (string)StringDecoder.DecodeCatalogName67();
        private static readonly string Name68 = (string)StringDecoder.DecodeCatalogName68();
        private static readonly string Name69 = (string)StringDecoder.DecodeCatalogName69();
        private static readonly string Name70 = (string)StringDecoder.DecodeCatalogName70();
        private static readonly string Name71 = (string)StringDecoder.DecodeCatalogName71();
        private static readonly string Name72 = (string)StringDecoder.DecodeCatalogName72();
        private static readonly string Name73 = (string)StringDecoder.DecodeCatalogName73();
        private static readonly string Name74 = (string)StringDecoder.DecodeCatalogName74();
        private static readonly string Name75 = (string)StringDecoder.DecodeCatalogName75();
        private static readonly string Name76 = (string)StringDecoder.DecodeCatalogName76();
        private static readonly string Name77 = (string)StringDecoder.DecodeCatalogName77();
        private static readonly string Name78 = (string)StringDecoder.DecodeCatalogName78();

        /// <summary>
        /// The underlying type is int and every value is implicit, so Kind0 is 0 and each later
        /// member is one more, up to Kind78 at 78. Inserting or removing a member shifts the number
        /// of every member after it. That changes any stored or serialized integer form. References
        /// by member name, such as the TableMapping arguments on the Record classes, pick up the
        /// new value when they are recompiled.
        /// </summary>
        internal enum ColumnKind : int
        {
            Kind0,
            Kind1,
            Kind2,
            Kind3,
            Kind4,
            Kind5,
            Kind6,
            Kind7,
            Kind8,
            Kind9,
            Kind10,
            Kind11,
            Kind12,
            Kind13,
            Kind14,
            Kind15,
            Kind16,
            Kind17,
            Kind18,
            Kind19,
            Kind20,
            Kind21,
            Kind22,
            Kind23,
            Kind24,
            Kind25,
            Kind26,
            Kind27,
            Kind28,
            Kind29,
            Kind30,
            Kind31,
            Kind32,
            Kind33,
            Kind34,
            Kind35,
            Kind36,
            Kind37,
            Kind38,
            Kind39,
            Kind40,
            Kind41,
            Kind42,
            Kind43,
            Kind44,
            Kind45,
            Kind46,
            Kind47,
            Kind48,
            Kind49,
            Kind50,
            Kind51,
            Kind52,
            Kind53,
            Kind54,
            Kind55,
            Kind56,
            Kind57,
            Kind58,
            Kind59,
            Kind60,
            Kind61,
            Kind62,
            Kind63,
            Kind64,
            Kind65,
            Kind66,
            Kind67,
            Kind68,
            Kind69,
            Kind70,
            Kind71,
            Kind72,
            Kind73,
            Kind74,
            Kind75,
            Kind76,
            Kind77,
            /// <summary>
            /// Kind78 ends the list at 79 members, the same count as the Name0 through Name78
            /// fields above.
            /// </summary>
            Kind78,
        }
    }

    /// <summary>
    /// Attribute arguments must be compile-time constants, and a static readonly string is not one.
    /// So the attribute takes a ColumnKind value and looks up the name itself. Passing that name to
    /// the base constructor sets TableAttribute.Name, which sqlite-net reads as the table name for
    /// the class it decorates.
    /// </summary>
    internal class TableMapping : SQLite.TableAttribute
    {
        /// <summary>
        /// GetName runs only when reflection builds the attribute instance. Reading the mapping of
        /// any Record class is therefore enough to trigger ColumnCatalog's static initializers, and
        /// any failure in them surfaces at that point.
        /// </summary>
        internal TableMapping(ColumnCatalog.ColumnKind kind) : base(ColumnCatalog.GetName(kind))
        {
        }
    }

    /// <summary>
    /// Column-level counterpart of TableMapping: the resolved name becomes ColumnAttribute.Name,
    /// the column that sqlite-net binds the decorated property to.
    /// </summary>
    internal class ColumnMapping : SQLite.ColumnAttribute
    {
        /// <summary>
        /// This is the same constant-argument pattern as TableMapping: the enum member is a valid
        /// attribute argument, and the decoded string is fetched at construction time.
        /// </summary>
        internal ColumnMapping(ColumnCatalog.ColumnKind kind) : base(ColumnCatalog.GetName(kind))
        {
        }
    }
}
