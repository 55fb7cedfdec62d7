/*
 * Supplies the names that sqlite-net table and column mappings use. TableKind enumerates the kinds
 * Name0 through Name80. Each name field is a static readonly string filled once from StringDecoder
 * when the class initializes. The two attribute classes turn a kind into a name through
 * SchemaNames.GetName and hand it to the sqlite-net base attribute. The entities in this namespace
 * choose their table by passing a TableKind to EntityTable.
 */
namespace App.Data {
    using SQLite;
    using App.StringDecoding;

    partial class SchemaNames {
        /// <summary>
        /// Internal, so TableKind can only be used inside this assembly. Members are numbered by
        /// position from 0, so each member's integer value equals the number in its name. Inserting
        /// a member ahead of others shifts the value of every unpinned member after it.
        /// </summary>
        internal enum TableKind {
            /// <summary>
            /// Name0 has the value 0, which is also the default of any TableKind field or variable
            /// that was never assigned.
            /// </summary>
            Name0,
            Name1,
            Name2,
            Name3,
            Name4,
            Name5,
            Name6,
            Name7,
            Name8,
            Name9,
            Name10,
            Name11,
            Name12,
            Name13,
            Name14,
            Name15,
            Name16,
            Name17,
            Name18,
            Name19,
            Name20,
            Name21,
            Name22,
            Name23,
            Name24,
            Name25,
            Name26,
            Name27,
            Name28,
            Name29,
            Name30,
            Name31,
            Name32,
            Name33,
            Name34,
            Name35,
            Name36,
            Name37,
            Name38,
            Name39,
            Name40,
            Name41,
            Name42,
            Name43,
            Name44,
            Name45,
            Name46,
            Name47,
            Name48,
            Name49,
            Name50,
            Name51,
            Name52,
            Name53,
            Name54,
            Name55,
            Name56,
            Name57,
            Name58,
            Name59,
            Name60,
            /// <summary>
            /// The explicit 61 matches what implicit numbering would give here, since Name0 through
            /// Name60 occupy 0 to 60. It pins the value, so a member added or removed above it no
            /// longer shifts Name61 and the members that follow.
            /// </summary>
            Name61 = 61,
            Name62,
            Name63,
            Name64,
            Name65,
            Name66,
            Name67,
            Name68,
            Name69,
            Name70,
            Name71,
            Name72,
            Name73,
            Name74,
            Name75,
            Name76,
            Name77,
            Name78,
            Name79,
            /// <summary>
            /// This value also equals the member's position. Name61 is 61, the next eighteen
            /// members count up to Name79 at 79, and Name80 follows at 80. The explicit value only
            /// guards against insertions between Name61 and Name80.
            /// </summary>
            Name80 = 80
        }

        /// <summary>
        /// Static readonly initializers run once, in declaration order, before the first use of a
        /// static member, so every StringDecoder call here happens up front rather than on each
        /// lookup. If any call throws, the whole type fails with a TypeInitializationException.
        /// </summary>
        private static readonly string name0 = (string)StringDecoder.DecodeAt23378Len22();
        private static readonly string name1 = (string)StringDecoder.DecodeAt2222Len4();
        private static readonly string name2 = (string)StringDecoder.DecodeAt11056Len8();
        private static readonly string name3 = (string)StringDecoder.DecodeAt28388Len32();
        private static readonly string name4 = (string)StringDecoder.DecodeAt8444Len16();
        private static readonly string name5 = (string)StringDecoder.DecodeAt27270Len24();
        private static readonly string name6 = (string)StringDecoder.DecodeAt26784Len14();
        private static readonly string name7 = (string)StringDecoder.DecodeAt26316Len34();
        private static readonly string name8 = (string)StringDecoder.DecodeAt25696Len14();
        private static readonly string name9 = (string)StringDecoder.DecodeAt25272Len24();
        private static readonly string name10 = (string)StringDecoder.DecodeAt24050Len28();
        private static readonly string name11 = (string)StringDecoder.DecodeAt23378Len26();
        private static readonly string name12 = (string)StringDecoder.DecodeAt13568Len16();
        private static readonly string name13 = (string)StringDecoder.DecodeAt24072Len6();
        private static readonly string name14 = (string)StringDecoder.DecodeAt94974Len32();
        private static readonly string name15 = (string)StringDecoder.DecodeAt93634Len32();
        private static readonly string name16 = (string)StringDecoder.DecodeAt22880Len12();
        private static readonly string name17 = (string)StringDecoder.DecodeAt22482Len10();
        private static readonly string name18 = (string)StringDecoder.DecodeAt22322Len24();
        private static readonly string name19 = (string)StringDecoder.DecodeAt126586Len22();
        private static readonly string name20 = (string)StringDecoder.DecodeAt2406Len6();
        private static readonly string name21 = (string)StringDecoder.DecodeAt13868Len8();
        private static readonly string name22 = (string)StringDecoder.DecodeAt92044Len22();
        private static readonly string name23 = (string)StringDecoder.DecodeAt35300Len26();
        private static readonly string name24 = (string)StringDecoder.DecodeAt47224Len40();
        private static readonly string name25 = (string)StringDecoder.DecodeAt91492Len28();
        private static readonly string name26 = (string)StringDecoder.DecodeAt20894Len22();
        private static readonly string name27 = (string)StringDecoder.DecodeAt20874Len42();
        private static readonly string name28 = (string)StringDecoder.DecodeAt19458Len38();
        private static readonly string name29 = (string)StringDecoder.DecodeAt18586Len28();
        private static readonly string name30 = (string)StringDecoder.DecodeAt17960Len22();
        private static readonly string name31 = (string)StringDecoder.DecodeAt17746Len18();
        private static readonly string name32 = (string)StringDecoder.DecodeAt160536Len18();
        private static readonly string name33 = (string)StringDecoder.DecodeAt16830Len14();
        private static readonly string name34 = (string)StringDecoder.DecodeAt16128Len26();
        private static readonly string name35 = (string)StringDecoder.DecodeAt15724Len8();
        private static readonly string name36 = (string)StringDecoder.DecodeAt11930Len32();
        private static readonly string name37 = (string)StringDecoder.DecodeAt14832Len22();
        private static readonly string name38 = (string)StringDecoder.DecodeAt49836Len22();
        private static readonly string name39 = (string)StringDecoder.DecodeAt7140Len12();
        private static readonly string name40 = (string)StringDecoder.DecodeAt14530Len12();
        private static readonly string name41 = (string)StringDecoder.DecodeAt78236Len16();
        private static readonly string name42 = (string)StringDecoder.DecodeAt14070Len12();
        private static readonly string name43 = (string)StringDecoder.DecodeAt13748Len12();
        private static readonly string name44 = (string)StringDecoder.DecodeAt13266Len52();
        private static readonly string name45 = (string)StringDecoder.DecodeAt11930Len48();
        private static readonly string name46 = (string)StringDecoder.DecodeAt11042Len22();
        private static readonly string name47 = (string)StringDecoder.DecodeAt10422Len12();
        private static readonly string name48 = (string)StringDecoder.DecodeAt16830Len8();
        private static readonly string name49 = (string)StringDecoder.DecodeAt9692Len52();
        private static readonly string name50 = (string)StringDecoder.DecodeAt8412Len48();
        private static readonly string name51 = (string)StringDecoder.DecodeAt89232Len54();
        private static readonly string name52 = (string)StringDecoder.DecodeAt67168Len32();
        private static readonly string name53 = (string)StringDecoder.DecodeAt67168Len28();
        private static readonly string name54 = (string)StringDecoder.DecodeAt900Len18();
        private static readonly string name55 = (string)StringDecoder.DecodeAt758Len8();
        private static readonly string name56 = (string)StringDecoder.DecodeAt8398Len14();
        private static readonly string name57 = (string)StringDecoder.DecodeAt82826Len24();
        private static readonly string name58 = (string)StringDecoder.DecodeAt7134Len18();
        private static readonly string name59 = (string)StringDecoder.DecodeAt27262Len8();
        private static readonly string name60 = (string)StringDecoder.DecodeAt80410Len8();
        private static readonly string name61 = (string)StringDecoder.DecodeAt34188Len16();
        private static readonly string name62 = (string)StringDecoder.DecodeAt84506Len38();
        private static readonly string name63 = (string)StringDecoder.DecodeAt6750Len38();
        private static readonly string name64 = (string)StringDecoder.DecodeAt5992Len34();
        private static readonly string name65 = (string)StringDecoder.DecodeAt4188Len20();
        private static readonly string name66 = (string)StringDecoder.DecodeAt63010Len34();
        private static readonly string name67 = (string)StringDecoder.DecodeAt484Len40();
        private static readonly string name68 = (string)StringDecoder.DecodeAt3280Len34();
        private static readonly string name69 = (string)StringDecoder.DecodeAt2166Len60();
        private static readonly string name70 = (string)StringDecoder.DecodeAt790Len6();
        private static readonly string name71 = (string)StringDecoder.DecodeAt608Len6();
        private static readonly string name72 = (string)StringDecoder.DecodeAt484Len56();
        private static readonly string name73 = (string)StringDecoder.DecodeAt4396Len14();
        private static readonly string name74 = (string)StringDecoder.DecodeAt139478Len12();
        private static readonly string name75 = (string)StringDecoder.DecodeAt70080Len14();
        private static readonly string name76 = (string)StringDecoder.DecodeAt69904Len16();
        private static readonly string name77 = (string)StringDecoder.DecodeAt193762Len36();
        private static readonly string name78 = (string)StringDecoder.DecodeAt193084Len22();
        private static readonly string name79 = (string)StringDecoder.DecodeAt32134Len24();
        /// <summary>
        /// There are 81 fields, name0 through name80, matching in count the 81 TableKind members
        /// Name0 to Name80.
        /// </summary>
        private static readonly string name80 = (string)StringDecoder.DecodeAt66130Len26();
    }
    /// <summary>
    /// Lets an entity declare its table by TableKind instead of a literal string. The constructor
    /// resolves the kind through SchemaNames.GetName when the attribute is instantiated, for
    /// example when reflection reads the type's custom attributes. It then passes the result to
    /// sqlite-net's TableAttribute as the table name.
    /// </summary>
    class EntityTableAttribute : TableAttribute {
        /// <summary>
        /// The constructor is internal, so the attribute can only be applied by code in this
        /// assembly.
        /// </summary>
        internal EntityTableAttribute(SchemaNames.TableKind kind)
            : base(SchemaNames.GetName(kind)) { }
    }
    /// <summary>
    /// Column counterpart of EntityTableAttribute. The same TableKind lookup supplies the column
    /// name handed to sqlite-net's ColumnAttribute, so table and column names are drawn from one
    /// list of kinds.
    /// </summary>
    class EntityColumnAttribute : ColumnAttribute {
        internal EntityColumnAttribute(SchemaNames.TableKind kind)
            : base(SchemaNames.GetName(kind)) { }
    }
}
