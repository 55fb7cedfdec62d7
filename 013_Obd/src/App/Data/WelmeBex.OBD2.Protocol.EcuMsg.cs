/*
 * Defines entity records, each tagged with an EntityTable kind, and the equality rules used when
 * they are compared or hashed. MessageHeader compares by Id alone and SegmentKey by state,
 * severity and range. ReferenceKey and MeasurementRecord compare by content but take their hash
 * from IdentifiedObject's key text. PacketRecord links a packet to its PacketDescriptor, its
 * headers and an items array that QueryTarget later casts according to the record's Source.
 * Several ToString overrides fill a decoded format string with the record's fields.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Collections.Generic;
using App.StringDecoding;
using Channels;
using Decoding;

namespace App.Data;

/// <summary>
/// Hash comes only from GetKeyText. A subclass that overrides Equals has to return equal key text
/// for objects it treats as equal, or hashed lookups will miss matches.
/// </summary>
public abstract class IdentifiedObject
{
	/// <summary>
	/// Text handed to be.HashUtil.Compute. ReferenceKey and MeasurementRecord get their hash codes
	/// through it.
	/// </summary>
	internal abstract string GetKeyText();

	public override int GetHashCode()
	{
		return be.HashUtil.Compute(GetKeyText());
	}
}
[EntityTable(SchemaNames.TableKind.MessageHeaders)]
public partial class MessageHeader
{
	private int id;

	private string name;

	private int number;

	private EventCode code;

	private string description;

	private int offset;

	private int length;

	private int bitCount;

	private byte[] data;

	private ulong mask;

	private byte flags;

	private SegmentKey[] segments;

	private bool enabled;

	public override string ToString()
	{
		return string.Format((string)StringDecoder.DecodeAt37540Len30(), (object)Number, (object)Description, (object)Name);
	}

	/// <summary>
	/// Identity is Id alone, so two headers with the same Id are equal even when name, data or
	/// segments differ. This matches GetHashCode returning Id.
	/// </summary>
	public override bool Equals(object obj)
	{
		if ((object)this == obj)
		{
			return true;
		}
		if (!(obj is MessageHeader other))
		{
			return false;
		}
		return other.Id == Id;
	}

	public override int GetHashCode()
	{
		return Id;
	}
}
[EntityTable(SchemaNames.TableKind.SegmentKeys)]
public partial class SegmentKey
{
	private int id;

	private int headerId;

	private EventState state;

	private EventSeverity severity;

	private uint start;

	private uint end;

	public override string ToString()
	{
		return string.Format((string)StringDecoder.DecodeAt37078Len76(), (object)Start, (object)End, (object)State, (object)Severity);
	}

	/// <summary>
	/// Ignores id and headerId, so keys from different headers with the same state, severity and
	/// Start..End range compare equal. Null or another type gives false.
	/// </summary>
	public override bool Equals(object obj)
	{
		if (obj is SegmentKey other)
		{
			return Severity == other.Severity && State == other.State && Start == other.Start && End == other.End;
		}
		return false;
	}

	public override int GetHashCode()
	{
		// Formats the same four values that Equals compares into one string and hashes it, so
		// equal keys give equal hashes.
		return string.Format((string)StringDecoder.DecodeAt35172Len36(), (object)State, (object)Severity, (object)Start, (object)End).GetHashCode();
	}
}
[EntityTable(SchemaNames.TableKind.CounterPairs)]
public class CounterPair
{
	private int firstId;

	private int secondId;
}
[EntityTable(SchemaNames.TableKind.RangeMarkers)]
public class RangeMarker
{
	private int startId;

	private int endId;
}
[EntityTable(SchemaNames.TableKind.ExtendedHeaders)]
public class ExtendedHeader
{
	private int id;

	private string name;

	private string description;

	private int firstNumber;

	private string firstText;

	private int secondNumber;

	private string secondText;
}
[EntityTable(SchemaNames.TableKind.Notes)]
public class NoteRecord
{
	private int id;

	private string text;
}
[EntityTable(SchemaNames.TableKind.Flags)]
public class FlagRecord
{
	private int id;

	private string name;
}

[EntityTable(SchemaNames.TableKind.ReferenceKeys)]
public partial class ReferenceKey : IdentifiedObject
{
	private int id;

	private ElementInfo element;

	/// <summary>
	/// Compares only Element, through the == operator; id plays no part.
	/// </summary>
	public override bool Equals(object obj)
	{
		if ((object)this == obj)
		{
			return true;
		}
		if (!(obj is ReferenceKey other))
		{
			return false;
		}
		return other.Element == Element;
	}

	public override int GetHashCode()
	{
		return base.GetHashCode();
	}
}
[EntityTable(SchemaNames.TableKind.CompositeMessages)]
public partial class CompositeMessage
{
	public const int NotFound = -1;

	private int id;

	private string name;

	private int offset;

	private int length;

	private ArrayInfo arrayInfo;

	private int count;

	public override string ToString()
	{
		// Projects each int from be.ListBuilder.Build(this) to invariant-culture text and joins
		// them with single spaces, so values a, b, c become "a b c". Aggregate without a seed
		// throws InvalidOperationException when the sequence is empty.
		string values = Enumerable.Aggregate<string>(Enumerable.Select<int, string>((IEnumerable<int>)be.ListBuilder.Build(this), (int value) => value.ToString((string)StringDecoder.DecodeNumberFormat(), (IFormatProvider)CultureInfo.InvariantCulture)), (string first, string second) => first + ' ' + second);
		// Arguments in order are ArrayInfo, Offset, Length, Name, then the joined values.
		return string.Format((string)StringDecoder.DecodeAt34356Len68(), new object[5] { ArrayInfo, Offset, Length, Name, values });
	}
}
[EntityTable(SchemaNames.TableKind.Measurements)]
public partial class MeasurementRecord : IdentifiedObject
{
	private int id;

	private int messageId;

	private double minimum;

	private double maximum;

	private bool signed;

	private EventReason reason;

	private long low;

	private long high;

	private string unit;

	private int precision;

	public override bool Equals(object obj)
	{
		if ((object)this == obj)
		{
			return true;
		}
		if (!(obj is MeasurementRecord other))
		{
			return false;
		}
		// Sign, reason, Low and High must match exactly, and Minimum and Maximum go through
		// ValueConverter.AreClose with 1E-06. Id, messageId and precision are not compared.
		if (IsSigned == other.IsSigned && Reason == other.Reason && ValueConverter.AreClose(Maximum, other.Maximum, 1E-06) && ValueConverter.AreClose(Minimum, other.Minimum, 1E-06) && Low == other.Low && High == other.High)
		{
			// Units match when their Normalize results are equal under ordinal, case-insensitive
			// comparison.
			return string.Equals(Normalize(Unit), Normalize(other.Unit), StringComparison.OrdinalIgnoreCase);
		}
		return false;
	}

	public override int GetHashCode()
	{
		return base.GetHashCode();
	}

	public override string ToString()
	{
		return string.Format((string)StringDecoder.DecodeAt3760Len26(), (object)Minimum, (object)Maximum, (object)Unit);
	}
}
[EntityTable(SchemaNames.TableKind.Addresses)]
public class AddressRecord
{
	private int id;

	private string name;
}
[EntityTable(SchemaNames.TableKind.PacketDescriptors)]
public partial class PacketDescriptor
{
	private int id;

	private int number;

	private string label;

	private uint requestAddress;

	private uint responseAddress;

	private EventCategory sourceCategory;

	private EventCategory targetCategory;

	private EventCode code;

	private int protocolId;

	private string name;

	private int descriptionId;

	private string description;

	private List<MessageHeader> headers;

	public override string ToString()
	{
		return string.Format((string)StringDecoder.DecodeAt30026Len30(), (object)Name, (object)Description, (object)Number);
	}

	/// <summary>
	/// Forwards to SegmentKey's own Equals and GetHashCode, so hashed collections group segments by
	/// state, severity and range. x must not be null.
	/// </summary>
	private class SegmentComparer : IEqualityComparer<SegmentKey>
	{
		public bool Equals(SegmentKey x, SegmentKey y)
		{
			return x.Equals((object)y);
		}

		public int GetHashCode(SegmentKey x)
		{
			return x.GetHashCode();
		}
	}
}
[EntityTable(SchemaNames.TableKind.Labels)]
public partial class LabelRecord
{
	private int id;

	private string text;

	public override string ToString()
	{
		return Text;
	}
}
[EntityTable(SchemaNames.TableKind.Packets)]
public partial class PacketRecord : IPacketHeader
{
	private int id;

	private byte mode;

	private ushort pid;

	private int offset;

	private int length;

	private int count;

	private byte[] data;

	private EventSource source;

	private int firstId;

	private string firstName;

	private int secondId;

	private string secondName;

	private int thirdId;

	private string thirdName;

	private EventCode code;

	private string description;

	private int descriptorId;

	private PacketDescriptor descriptor;

	private List<MessageHeader> headers;

	/// <summary>
	/// QueryTarget reads this by Source. For Measurement it casts every element to
	/// MeasurementRecord; for Reference or Collection it uses only element 0.
	/// </summary>
	private IdentifiedObject[] items;

	public override string ToString()
	{
		return Text;
	}
}
[EntityTable(SchemaNames.TableKind.Groups)]
public class GroupRecord
{
	private int id;

	private string name;
}
[EntityTable(SchemaNames.TableKind.Statuses)]
public class StatusRecord
{
	private int id;

	private string name;
}
[EntityTable(SchemaNames.TableKind.Tags)]
public class TagRecord
{
	private int id;

	private string name;
}
