/*
 * Entity classes that sqlite-net maps to tables; each one's TableMapping attribute turns a
 * ColumnCatalog.ColumnKind into the table name. Some types hold others: a RecordDocument holds a
 * RecordCode and a list of RecordPair, and a RecordEnvelope holds an array of RecordEntry.
 * RecordSnapshot reads an envelope's values and turns its entries into a key-to-text dictionary.
 * Several classes override ToString to give a display form, some through decoded format strings.
 */
using System.Collections.Generic;
using App.StringDecoding;
using Channels;

namespace App.Diagnostics
{
    [TableMapping(ColumnCatalog.ColumnKind.Kind51)]
    public partial class RecordCode
    {
        private int m_id;
        private int m_value;
        private string m_text;

        /// <summary>
        /// The display form is the Text value alone; m_id and m_value never appear in it.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }

    [TableMapping(ColumnCatalog.ColumnKind.Kind53)]
    public partial class RecordDocument
    {
        private int m_id;
        private string m_name;
        private FaultFlags m_flags;
        private int m_type;
        private int m_group;
        private int m_order;
        private RecordCode m_code;
        private DiagnosticLevel m_level;
        private DiagnosticScope m_scope;
        private DiagnosticFilter m_filter;
        /// <summary>
        /// Three groups of the same five settings, mask, start, length, offset and scale, told
        /// apart only by the first, second and third prefixes; RecordRange keeps three ushort masks
        /// with the same prefixes.
        /// </summary>
        private ushort m_firstMask;
        private int m_firstStart;
        private int m_firstLength;
        private int m_firstOffset;
        private int m_firstScale;
        private ushort m_secondMask;
        private int m_secondStart;
        private int m_secondLength;
        private int m_secondOffset;
        private int m_secondScale;
        private ushort m_thirdMask;
        private int m_thirdStart;
        private int m_thirdLength;
        private int m_thirdOffset;
        private int m_thirdScale;
        private string m_description;
        private int m_unitId;
        private string m_unit;
        private int m_precision;
        /// <summary>
        /// Each RecordPair in this list displays as its key and value through RecordPair.ToString.
        /// </summary>
        private List<RecordPair> m_pairs;

        /// <summary>
        /// Only Name is shown, so two documents with the same name look identical in any list that
        /// displays them.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

    [TableMapping(ColumnCatalog.ColumnKind.Kind78)]
    public class RecordNote
    {
        private int m_id;
        private string m_text;
    }

    [TableMapping(ColumnCatalog.ColumnKind.Kind76)]
    public partial class RecordPair : IIdentified
    {
        private int m_id;
        private int m_key;
        private int m_value;
        private string m_name;
        private int m_order;

        /// <summary>
        /// The decoded format string receives exactly two arguments, Key at index 0 and Value at
        /// index 1. string.Format throws FormatException if that string refers to any higher index.
        /// </summary>
        public override string ToString()
        {
            return string.Format((string)StringDecoder.DecodeRecordPairFormat(), Key, Value);
        }
    }

    [TableMapping(ColumnCatalog.ColumnKind.Kind0)]
    public class RecordSummary
    {
        private int m_id;
        private int m_recordId;
        private string m_name;
        private string m_description;
        private int m_type;
        private string m_unit;
        private int m_order;
        private string m_notes;
    }

    [TableMapping(ColumnCatalog.ColumnKind.Kind7)]
    public class RecordAlias
    {
        private int m_id;
        private string m_alias;
    }

    [TableMapping(ColumnCatalog.ColumnKind.Kind9)]
    public class RecordHeading
    {
        private int m_id;
        private string m_title;
    }

    [TableMapping(ColumnCatalog.ColumnKind.Kind10)]
    public partial class RecordRange
    {
        private int m_id;
        private int m_recordId;
        private int m_start;
        private int m_end;
        private int m_step;
        private ushort m_firstMask;
        private ushort m_secondMask;
        private ushort m_thirdMask;
        private byte m_flags;
        private int m_order;
        private string m_low;
        private string m_high;
        private int[] m_values;

        /// <summary>
        /// Equal bounds collapse to one value: Low "10" with High "10" returns "10". Low "10" with
        /// High "20" goes through the decoded pair format with Low first and High second. The same
        /// format string is also used by FileHeader.ToString, so a change to it affects both.
        /// </summary>
        public override string ToString()
        {
            if (Low == High)
            {
                return Low;
            }
            return string.Format((string)StringDecoder.DecodePairFormat(), Low, High);
        }
    }

    [TableMapping(ColumnCatalog.ColumnKind.Kind19)]
    public class RecordCounter
    {
        private int m_id;
        private int m_recordId;
        private int m_count;
    }

    [TableMapping(ColumnCatalog.ColumnKind.Kind21)]
    public partial class RecordLabel : IDisplayLabels
    {
        /// <summary>
        /// Same short/long label shape as RecordAnnotation; both implement IDisplayLabels but map
        /// to different tables, Kind21 and Kind41.
        /// </summary>
        private int m_id;
        private string m_shortLabel;
        private string m_longLabel;
    }

    [TableMapping(ColumnCatalog.ColumnKind.Kind23)]
    public partial class RecordEnvelope : IPacketHeader
    {
        private int m_id;
        private int m_channel;
        private int m_source;
        private int m_target;
        private ushort m_mode;
        private int m_number;
        private int m_count;
        /// <summary>
        /// RecordSnapshot copies Number, Data, Minimum, Maximum, IsActive, Code and Count from the
        /// envelope when it is built. The header, description, name, detail and mode fields are not
        /// carried over.
        /// </summary>
        private byte[] m_data;
        private bool m_isActive;
        private double m_minimum;
        private double m_maximum;
        private FaultDetail m_detail;
        private FaultCode m_code;
        private string m_header;
        private string m_description;
        private string m_name;
        /// <summary>
        /// RecordSnapshot adds these entries to a dictionary by Key, so two entries in one envelope
        /// that share a Key make the snapshot constructor throw.
        /// </summary>
        private RecordEntry[] m_entries;

        /// <summary>
        /// Shows only Name; the numeric and byte fields are left out of the display form.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

    [TableMapping(ColumnCatalog.ColumnKind.Kind35)]
    public partial class RecordEntry
    {
        private int m_id;
        private int m_recordId;
        /// <summary>
        /// A long, matching the long key type of the dictionary that RecordSnapshot builds from
        /// these entries.
        /// </summary>
        private long m_key;
        private string m_text;

        /// <summary>
        /// Formats Key at index 0 and Text at index 1 through the decoded entry format.
        /// </summary>
        public override string ToString()
        {
            return string.Format((string)StringDecoder.DecodeEntryFormat(), Key, Text);
        }
    }

    [TableMapping(ColumnCatalog.ColumnKind.Kind39)]
    public class RecordStats
    {
        private int m_id;
        private int m_recordId;
        private ushort m_mask;
        private int m_total;
    }

    [TableMapping(ColumnCatalog.ColumnKind.Kind41)]
    public partial class RecordAnnotation : IDisplayLabels
    {
        private int m_id;
        private string m_shortLabel;
        private string m_longLabel;
    }

    [TableMapping(ColumnCatalog.ColumnKind.Kind42)]
    public class RecordIndex
    {
        private int m_id;
        private string m_name;
    }

    [TableMapping(ColumnCatalog.ColumnKind.Kind43)]
    public class RecordLayout
    {
        private int m_id;
        private int m_recordId;
        private int m_start;
        private int m_length;
        private int m_offset;
        private int m_scale;
        private int m_type;
        private int m_order;
    }

    [TableMapping(ColumnCatalog.ColumnKind.Kind48)]
    public class RecordMarker
    {
        private int m_id;
        private string m_name;
    }

    [TableMapping(ColumnCatalog.ColumnKind.Kind49)]
    public class RecordBounds
    {
        private int m_id;
        private int m_lower;
        private int m_upper;
    }

    [TableMapping(ColumnCatalog.ColumnKind.Kind50)]
    public class RecordSeries
    {
        private int m_id;
        private string m_name;
    }
}
