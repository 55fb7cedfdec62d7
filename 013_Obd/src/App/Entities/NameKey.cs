/*
 * Declares SQLite-mapped record classes whose table names come from ColumnNames.ColumnKind through
 * RecordTable, mirroring the App.Data scheme with a separate list of 54 kinds. NameKey has value
 * equality, matching on Name and Scope without regard to case. Document and Mapping supply
 * readable text forms, and the remaining classes are field holders, some implementing channel
 * interfaces. ColumnNames holds one static readonly string per kind, filled from StringDecoder
 * once at type initialization.
 */
namespace App.Entities {
    using System;
    using App.StringDecoding;

    [RecordTable(ColumnNames.ColumnKind.Name0)]
    public partial class NameKey {
        private int id;
        private string name;
        private string scope;

        public override string ToString() {
            return this.Name;
        }

        public override bool Equals(object obj) {
            // The as-cast yields null for a null or non-NameKey argument, which makes the result
            // false. Otherwise both Name and Scope must match under OrdinalIgnoreCase, so ("Rpm",
            // "Engine") equals ("RPM", "engine").
            var other = obj as NameKey;
            return other != null
                && string.Equals(this.Name, other.Name, StringComparison.OrdinalIgnoreCase)
                && string.Equals(this.Scope, other.Scope, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode() {
            // Both parts are lower-cased with the invariant culture and joined by the separator
            // from DecodeKeySeparator. Keys that differ only in ASCII case, such as ("Rpm",
            // "Engine") and ("RPM", "engine"), therefore build the same string and the same hash.
            return (this.Name.ToLowerInvariant() + StringDecoder.DecodeKeySeparator() + this.Scope.ToLowerInvariant()).GetHashCode();
        }
    }

    [RecordTable(ColumnNames.ColumnKind.Name4)]
    public class Address {
        private int id;
        private int ownerId;
        private string name;
        private byte[] data;
        private int kind;
        private string text;
    }

    [RecordTable(ColumnNames.ColumnKind.Name9)]
    public class Region {
        private int id;
        private string name;
    }

    /// <summary>
    /// Owner and Contact have identical fields and both implement Channels.IDisplayLabels. They
    /// differ only in the kind that picks their table, Name11 versus Name28.
    /// </summary>
    [RecordTable(ColumnNames.ColumnKind.Name11)]
    public class Owner : Channels.IDisplayLabels {
        private int id;
        private string name;
        private string description;
    }

    [RecordTable(ColumnNames.ColumnKind.Name12)]
    public partial class Document : Channels.IPacketHeader {
        /// <summary>
        /// Document implements Channels.IPacketHeader and is mapped to the table for
        /// ColumnKind.Name12.
        /// </summary>
        private int id;
        private int groupId;
        private int index;
        private byte header;
        /// <summary>
        /// command is a ushort and header a byte, so they can only hold 0 to 65535 and 0 to 255
        /// respectively.
        /// </summary>
        private ushort command;
        private int offset;
        private int length;
        private bool enabled;
        private int precision;
        private byte[] payload;
        private bool signed;
        private bool visible;
        private double minimum;
        private double maximum;
        private SensorChannel channel;
        private SensorMode mode;
        private string unit;
        private string name;
        private string displayName;
        private Mapping[] mappings;

        public override string ToString() {
            // DisplayName wins only when it is neither null nor empty. An empty DisplayName falls
            // back to Name, which may itself be null.
            if (!string.IsNullOrEmpty(this.DisplayName)) {
                return this.DisplayName;
            }

            return this.Name;
        }
    }

    [RecordTable(ColumnNames.ColumnKind.Name28)]
    public class Contact : Channels.IDisplayLabels {
        private int id;
        private string name;
        private string description;
    }

    [RecordTable(ColumnNames.ColumnKind.Name29)]
    public partial class Mapping {
        private int id;
        private int documentId;
        /// <summary>
        /// ImportMap reads Value and Status. Value becomes a 64-bit dictionary key, and Status
        /// decides which of ImportMap's three branches a mapping takes.
        /// </summary>
        private long value;
        private SensorStatus status;
        private int order;
        private string text;

        public override string ToString() {
            // Places Value and then Text into the format pattern returned by DecodeMappingFormat.
            return string.Format(
                (string)StringDecoder.DecodeMappingFormat(),
                this.Value,
                this.Text);
        }
    }

    [RecordTable(ColumnNames.ColumnKind.Name34)]
    public class Tally {
        private int id;
        private string name;
    }

    partial class ColumnNames {
        /// <summary>
        /// These initializers run once in declaration order before first static use, and a throwing
        /// StringDecoder call surfaces as a TypeInitializationException for ColumnNames. Several
        /// initializers call the same StringDecoder methods as SchemaNames under different numbers.
        /// For example, name4 here and name20 there both use DecodeAt2406Len6.
        /// </summary>
        private static readonly string name0 = (string)StringDecoder.DecodeRecordName0();
        private static readonly string name1 = (string)StringDecoder.DecodeAt2222Len4();
        private static readonly string name2 = (string)StringDecoder.DecodeAt11056Len8();
        private static readonly string name3 = (string)StringDecoder.DecodeRecordName3();
        private static readonly string name4 = (string)StringDecoder.DecodeAt2406Len6();
        private static readonly string name5 = (string)StringDecoder.DecodeAt23384Len20();
        private static readonly string name6 = (string)StringDecoder.DecodeAt13868Len8();
        private static readonly string name7 = (string)StringDecoder.DecodeRecordName7();
        private static readonly string name8 = (string)StringDecoder.DecodeAt35300Len26();
        private static readonly string name9 = (string)StringDecoder.DecodeAt91492Len28();
        private static readonly string name10 = (string)StringDecoder.DecodeAt20894Len22();
        private static readonly string name11 = (string)StringDecoder.DecodeAt67168Len28();
        private static readonly string name12 = (string)StringDecoder.DecodeAt900Len18();
        private static readonly string name13 = (string)StringDecoder.DecodeAt84506Len38();
        private static readonly string name14 = (string)StringDecoder.DecodeAt758Len8();
        private static readonly string name15 = (string)StringDecoder.DecodeAt8398Len14();
        private static readonly string name16 = (string)StringDecoder.DecodeAt82826Len24();
        private static readonly string name17 = (string)StringDecoder.DecodeAt7134Len18();
        private static readonly string name18 = (string)StringDecoder.DecodeAt81014Len22();
        private static readonly string name19 = (string)StringDecoder.DecodeAt27262Len8();
        private static readonly string name20 = (string)StringDecoder.DecodeAt80410Len8();
        private static readonly string name21 = (string)StringDecoder.DecodeAt14530Len12();
        private static readonly string name22 = (string)StringDecoder.DecodeAt50470Len28();
        private static readonly string name23 = (string)StringDecoder.DecodeAt49836Len22();
        private static readonly string name24 = (string)StringDecoder.DecodeAt7140Len12();
        private static readonly string name25 = (string)StringDecoder.DecodeAt78236Len16();
        private static readonly string name26 = (string)StringDecoder.DecodeAt68540Len16();
        private static readonly string name27 = (string)StringDecoder.DecodeAt34188Len16();
        private static readonly string name28 = (string)StringDecoder.DecodeAt63010Len34();
        private static readonly string name29 = (string)StringDecoder.DecodeAt72830Len28();
        private static readonly string name30 = (string)StringDecoder.DecodeAt126586Len22();
        private static readonly string name31 = (string)StringDecoder.DecodeAt15000Len10();
        private static readonly string name32 = (string)StringDecoder.DecodeRecordName32();
        private static readonly string name33 = (string)StringDecoder.DecodeAt174190Len46();
        private static readonly string name34 = (string)StringDecoder.DecodeAt72830Len42();
        private static readonly string name35 = (string)StringDecoder.DecodeAt11042Len14();
        private static readonly string name36 = (string)StringDecoder.DecodeAt4396Len14();
        private static readonly string name37 = (string)StringDecoder.DecodeAt16830Len8();
        private static readonly string name38 = (string)StringDecoder.DecodeAt139478Len12();
        private static readonly string name39 = (string)StringDecoder.DecodeAt70080Len14();
        private static readonly string name40 = (string)StringDecoder.DecodeAt69904Len16();
        private static readonly string name41 = (string)StringDecoder.DecodeAt193084Len22();
        private static readonly string name42 = (string)StringDecoder.DecodeAt32134Len24();
        private static readonly string name43 = (string)StringDecoder.DecodeAt10422Len12();
        private static readonly string name44 = (string)StringDecoder.DecodeAt94974Len32();
        private static readonly string name45 = (string)StringDecoder.DecodeAt93634Len32();
        private static readonly string name46 = (string)StringDecoder.DecodeAt8428Len32();
        private static readonly string name47 = (string)StringDecoder.DecodeAt67168Len32();
        private static readonly string name48 = (string)StringDecoder.DecodeRecordName48();
        private static readonly string name49 = (string)StringDecoder.DecodeAt68556Len18();
        private static readonly string name50 = (string)StringDecoder.DecodeRecordName50();
        private static readonly string name51 = (string)StringDecoder.DecodeRecordName51();
        private static readonly string name52 = (string)StringDecoder.DecodeRecordName52();
        /// <summary>
        /// name53 is the last of 54 fields, matching the 54 ColumnKind members Name0 through
        /// Name53.
        /// </summary>
        private static readonly string name53 = (string)StringDecoder.DecodeAt66130Len26();

        /// <summary>
        /// The explicit int base is also the default. Members number from 0 with no explicit
        /// values, so each value equals the number in its name, and inserting a member shifts every
        /// member after it.
        /// </summary>
        internal enum ColumnKind : int {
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
            Name53
        }
    }

    /// <summary>
    /// Table attribute for this namespace's records. Unlike EntityTableAttribute, it looks names up
    /// through ColumnNames.GetName with a ColumnKind, so the two attribute families use separate
    /// kind lists even where the numbers match.
    /// </summary>
    class RecordTableAttribute : SQLite.TableAttribute {
        internal RecordTableAttribute(ColumnNames.ColumnKind kind)
            : base(ColumnNames.GetName(kind)) { }
    }

    /// <summary>
    /// Resolves a ColumnKind through the same ColumnNames.GetName as RecordTableAttribute and
    /// passes the result to sqlite-net's ColumnAttribute as the column name.
    /// </summary>
    class RecordColumnAttribute : SQLite.ColumnAttribute {
        internal RecordColumnAttribute(ColumnNames.ColumnKind kind)
            : base(ColumnNames.GetName(kind)) { }
    }

    /// <summary>
    /// Has the same four counter fields as Counters in App.Data but no name field, and is mapped
    /// through ColumnKind.Name36 rather than a TableKind.
    /// </summary>
    [RecordTable(ColumnNames.ColumnKind.Name36)]
    public class Counters2 {
        private int id;
        private int countA;
        private int countB;
        private int countC;
        private int countD;
    }

    [RecordTable(ColumnNames.ColumnKind.Name41)]
    public class Alias {
        private int id;
        private string name;
    }

    [RecordTable(ColumnNames.ColumnKind.Name42)]
    public class Tagline {
        private int id;
        private string text;
    }
}
