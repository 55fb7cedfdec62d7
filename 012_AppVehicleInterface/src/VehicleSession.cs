/*
 * Declares the types for talking to a vehicle interface device: a session and a TCP wrapper over
 * one device, device and protocol descriptions, size limits, exceptions, message and filter
 * values, stream-base classes, stack-only request bundles, disposable native resource holders,
 * unmanaged function-pointer signatures and static driver-process slots. Most constructors only
 * validate and store their arguments; the ToString overrides build display text from StringTable
 * entries. The session passes its device's ConnectMode into both its receive buffer and pending
 * queue, so both always see the same mode. The many ref structs wrap spans, so they stay on the
 * stack and cannot be kept in fields of classes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using App.Native;
using App.Transport;
using App.VehicleInterface;

namespace App.VehicleInterface
{
	public partial class VehicleSession : DisposableBase, IDevice, IDisposable
	{
		/// <summary>
		/// Private, so sessions are built only by code inside this class. The deviceInfo field is
		/// stored before its ConnectMode is read, and a null deviceInfo throws
		/// NullReferenceException at the receive buffer step.
		/// </summary>
		private VehicleSession(DeviceInfo deviceInfo, NativeApi nativeApi)
		{
			this.deviceInfo = deviceInfo;
			this.nativeApi = nativeApi;
			// The receive buffer and the pending queue are built from the same ConnectMode value,
			// so they always agree on the mode the session was created with.
			this.receiveBuffer = new ReceiveBuffer(deviceInfo.ConnectMode);
			this.pendingQueue = new PendingQueue(deviceInfo.ConnectMode);
		}

		private const int MinimumChannelId = 1;

		private readonly NativeApi nativeApi;

		private readonly ReceiveBuffer receiveBuffer;

		private readonly PendingQueue pendingQueue;

		private int openCount;

		private VehicleSession.BlockList blockList;

		private readonly DeviceInfo deviceInfo;

		/// <summary>
		/// Readonly, so any lock taken on it always uses the same object for the life of the
		/// session.
		/// </summary>
		private readonly object syncRoot = new object();

		/// <summary>
		/// Holds a list of BlockEntry records; the list is created with the object and starts
		/// empty, never null.
		/// </summary>
		private class BlockList
		{
			public BlockList()
			{
			}

			private readonly List<BlockEntry> entries = new List<BlockEntry>();
		}

		/// <summary>
		/// Immutable record of an address, size, index and byte array; the array reference passed
		/// in is stored as is, so later changes by the caller show through.
		/// </summary>
		private class BlockEntry
		{
			internal BlockEntry(int address, int size, int index, byte[] data)
			{
				this.address = address;
				this.size = size;
				this.index = index;
				this.data = data;
			}

			private readonly int index;

			private readonly byte[] data;

			private readonly int address;

			private readonly int size;
		}
	}

	public partial class DeviceInfo
	{
		/// <summary>
		/// Returns Name unchanged, so a device with no name shows as null text.
		/// </summary>
		public override string ToString()
		{
			return this.Name;
		}

		private string name;

		private string vendor;

		private string libraryPath;

		private string deviceName;

		private ConnectMode connectMode;

		private FilterType filterType;

		private string protocols;

		private ProtocolNames protocolNames;

		private int version;
	}

	/// <summary>
	/// Protocol name constants sit beside a name-to-id dictionary; the constructor leaves
	/// protocolIds unset, so it stays null until other code assigns it.
	/// </summary>
	public class ProtocolNames
	{
		public ProtocolNames()
		{
		}

		internal const string J1850PwmProtocol = "J1850PWM";

		internal const string J1850VpwProtocol = "J1850VPW";

		internal const string Iso9141Protocol = "ISO9141";

		internal const string Iso14230Protocol = "ISO14230";

		internal const string Iso15765Protocol = "ISO15765";

		private Dictionary<string, int> protocolIds;
	}

	public readonly ref partial struct ChannelIds
	{
		/// <summary>
		/// At most 10 sub ids are accepted, the same figure as ProtocolLimits.MaxIdsPerRequest,
		/// though written here as a literal; the default empty span has length 0 and passes.
		/// </summary>
		public ChannelIds(int id, ReadOnlySpan<int> subIds = default(ReadOnlySpan<int>))
		{
			if (subIds.Length > 10)
			{
				throw new ArgumentException(StringTable.TextAt738Len34());
			}
			this.id = id;
			this.subIds = subIds;
		}

		/// <summary>
		/// Picks one of three formats: id only when HasSubIds is false, id plus the single sub id
		/// when there is one, otherwise a prefix followed by the ids joined with commas and a
		/// closing bracket. For Id 3 with sub ids 4 and 5 the builder ends with "4,5]".
		/// </summary>
		public override string ToString()
		{
			if (!this.HasSubIds)
			{
				return string.Format(StringTable.TextAt10844Len8(), this.Id);
			}
			ReadOnlySpan<int> ids = this.SubIds;
			if (ids.Length == 1)
			{
				return string.Format(StringTable.TextAt11520Len18(), this.Id, ids[0]);
			}
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(string.Format(StringTable.TextAt10842Len14(), this.Id));
			for (int i = 0; i < ids.Length; i++)
			{
				// The comma goes before every element except the first, so no trailing comma
				// appears before the bracket.
				if (i > 0)
				{
					stringBuilder.Append(',');
				}
				stringBuilder.Append(ids[i].ToString());
			}
			stringBuilder.Append(']');
			return stringBuilder.ToString();
		}

		private readonly int id;

		private readonly ReadOnlySpan<int> subIds;
	}

	/// <summary>
	/// Size and count limits shared by the declarations below; several checks elsewhere repeat
	/// these numbers as literals, so changing a constant here does not change those checks.
	/// </summary>
	public static class ProtocolLimits
	{
		public const int MaxMessageBytes = 4128;

		internal const int BufferSize = 1024;

		internal const int MaxFilterBytes = 128;

		public const int RetryLimit = 25;

		internal const int MaxFrameBytes = 4152;

		/// <summary>
		/// Static readonly rather than const because IntPtr.Size is only known at run time: 36 in a
		/// 32-bit process, 40 in a 64-bit one.
		/// </summary>
		internal static readonly int HandleAllocation = 32 + IntPtr.Size;

		/// <summary>
		/// Static initializers run in textual order, so HandleAllocation must stay above this line
		/// or it would read as 0; in a 64-bit process this gives 40 + 1024 = 1064.
		/// </summary>
		internal static readonly int LargeBufferSize = ProtocolLimits.HandleAllocation + 1024;

		/// <summary>
		/// In a 64-bit process this gives 40 + 128 = 168; the 128 matches MaxFilterBytes and the
		/// cap in the RawMessage length check.
		/// </summary>
		internal static readonly int SmallBufferSize = ProtocolLimits.HandleAllocation + 128;

		internal const int HeaderSize = 8;

		/// <summary>
		/// The same 50 is the upper bound in the PatternRequest and MessageSetRequest checks.
		/// </summary>
		internal const int MaxMessageSets = 50;

		/// <summary>
		/// The same 2 is the upper bound in the ChannelMode constructor.
		/// </summary>
		internal const int MaxConnections = 2;

		internal const int MaxIdsPerRequest = 10;
	}

	public class ErrorCodeException : VehicleException
	{
		/// <summary>
		/// When message is null the text comes from ErrorCodes.GetMessage(code); the fatal flag
		/// always comes from ErrorCodes.IsFatal(code), even when a custom message is supplied.
		/// </summary>
		internal ErrorCodeException(ParamId code, string message = null) : base(message ?? ErrorCodes.GetMessage(code), ErrorCodes.IsFatal(code))
		{
			this.code = code;
		}

		private readonly ParamId code;
	}

	public class VehicleException : Exception
	{
		/// <summary>
		/// Fatal defaults to false, so callers must opt in to marking an error as fatal.
		/// </summary>
		internal VehicleException(string message, bool fatal = false) : base(message)
		{
			this.fatal = fatal;
		}

		internal VehicleException(string message, Exception innerException, bool fatal = false) : base(message, innerException)
		{
			this.fatal = fatal;
		}

		private readonly bool fatal;
	}

	public struct BytePair
	{
		public BytePair(byte first, byte second)
		{
			this.first = first;
			this.second = second;
		}

		private readonly byte first;

		private readonly byte second;
	}

	public partial class MessageItem
	{
		public MessageItem(ResultCode result, int value)
		{
			this.Result = result;
			this.Value = value;
		}

		/// <summary>
		/// Value is not assigned here, so items made this way carry 0 until set.
		/// </summary>
		internal MessageItem(ResultCode result)
		{
			this.Result = result;
		}

		public override string ToString()
		{
			// The result is shown by its name from ResultCodes.GetName rather than its numeric
			// value.
			return string.Format(StringTable.TextAt2728Len14(), ResultCodes.GetName(this.Result), this.Value);
		}

		internal const int MaxLength = 8;

		private ResultCode result;

		private int value;
	}

	public partial class VehicleMessage : MessageBase
	{
		/// <summary>
		/// The data array is stored by reference, not copied, so the message reflects later changes
		/// made through the caller's array.
		/// </summary>
		public VehicleMessage(MessageStatus status, RxFlags rxFlags, TxFlags txFlags, int timestamp, int extraDataIndex, byte[] data)
		{
			this.status = status;
			this.rxFlags = rxFlags;
			this.txFlags = txFlags;
			this.timestamp = timestamp;
			this.extraDataIndex = extraDataIndex;
			this.data = data;
		}

		public override string ToString()
		{
			return this.Describe(false);
		}

		private readonly MessageStatus status;

		private readonly TxFlags txFlags;

		private readonly RxFlags rxFlags;

		private readonly int timestamp;

		private readonly int extraDataIndex;

		private readonly byte[] data;
	}

	public partial class MessageList : MessageBase
	{
		/// <summary>
		/// A null list throws; a given list is kept as is, so the caller and this object share the
		/// same list.
		/// </summary>
		public MessageList(List<VehicleMessage> messages)
		{
			if (messages == null)
			{
				throw new ArgumentNullException(StringTable.TextAt5584Len16());
			}
			this.messages = messages;
		}

		/// <summary>
		/// A negative capacity makes the List constructor throw ArgumentOutOfRangeException.
		/// </summary>
		public MessageList(int capacity)
		{
			this.messages = new List<VehicleMessage>(capacity);
		}

		internal MessageList(int capacity, int limit)
		{
			this.messages = new List<VehicleMessage>(capacity);
			// Only this constructor sets Limit; the other two leave it at its default.
			this.Limit = limit;
		}

		private readonly List<VehicleMessage> messages;

		/// <summary>
		/// count, complete and overflow have no initializers, so a new list starts at 0, false and
		/// false.
		/// </summary>
		private int count;

		private bool complete;

		private bool overflow;
	}

	public readonly ref partial struct RawMessage
	{
		/// <summary>
		/// Zeroes status, flags and timestamp and skips the length checks of the public-facing
		/// constructor, so an empty span is accepted here.
		/// </summary>
		private RawMessage(ReadOnlySpan<byte> data)
		{
			this.status = 0;
			this.rxFlags = 0;
			this.timestamp = 0;
			this.data = data;
		}

		private RawMessage(MessageStatus status, RxFlags rxFlags, int timestamp, ReadOnlySpan<byte> data)
		{
			// Length must lie between 1 and 128 bytes: Math.Min(4128, 128) is 128, so
			// MaxMessageBytes never sets the bound in this check. A 128-byte span passes, 129
			// throws.
			if (data.Length == 0)
			{
				throw new ArgumentException(StringTable.TextAt3342Len8());
			}
			if (data.Length > Math.Min(4128, 128))
			{
				throw new ArgumentException(StringTable.TextAt7482Len88());
			}
			this.status = status;
			this.rxFlags = rxFlags;
			this.timestamp = timestamp;
			this.data = data;
		}

		public override string ToString()
		{
			return this.Describe(false);
		}

		private readonly MessageStatus status;

		private readonly RxFlags rxFlags;

		private readonly int timestamp;

		/// <summary>
		/// A span field is why RawMessage must be a ref struct, and why every type holding a
		/// RawMessage must be one too.
		/// </summary>
		private readonly ReadOnlySpan<byte> data;
	}

	public partial class VersionInfo : MessageBase
	{
		public VersionInfo(string firmwareVersion, string dllVersion, string apiVersion)
		{
			this.firmwareVersion = firmwareVersion;
			this.dllVersion = dllVersion;
			this.apiVersion = apiVersion;
		}

		/// <summary>
		/// Each value is paired with a label from StringTable, and a null value is replaced by
		/// fallback text instead of producing an empty slot.
		/// </summary>
		public override string ToString()
		{
			return string.Concat(new string[]
			{
				StringTable.TextAt4818Len8(),
				this.FirmwareVersion ?? StringTable.TextAt4526Len6(),
				StringTable.TextAt4804Len14(),
				this.DllVersion ?? StringTable.TextAt3690Len6(),
				StringTable.TextAt3504Len14(),
				this.ApiVersion ?? StringTable.TextAt4526Len6()
			});
		}

		private readonly string firmwareVersion;

		private readonly string dllVersion;

		private readonly string apiVersion;
	}

	public partial struct FilterRule
	{
		/// <summary>
		/// enabled always starts false; id can be changed later while value is fixed at
		/// construction.
		/// </summary>
		public FilterRule(int id, int value)
		{
			this.Id = id;
			this.value = value;
			this.enabled = false;
		}

		public override string ToString()
		{
			return string.Format(StringTable.TextAt10856Len20(), this.Id, this.Value);
		}

		private bool enabled;

		private int id;

		private readonly int value;

		internal const byte MaxFilterCount = 8;
	}

	public readonly ref partial struct FilterPair
	{
		/// <summary>
		/// Both byte spans must be exactly 5 long; the mask is checked first, so when both are
		/// wrong the mask error is the one thrown.
		/// </summary>
		public FilterPair(RxFlags maskFlags, RxFlags patternFlags, ReadOnlySpan<byte> maskBytes, ReadOnlySpan<byte> patternBytes)
		{
			if (maskBytes.Length != 5)
			{
				throw new ArgumentException(StringTable.TextAt7570Len24());
			}
			if (patternBytes.Length != 5)
			{
				throw new ArgumentException(StringTable.TextAt8394Len26());
			}
			this.maskFlags = maskFlags;
			this.patternFlags = patternFlags;
			this.maskBytes = maskBytes;
			this.patternBytes = patternBytes;
		}

		/// <summary>
		/// The pattern is written before the mask; each part is its flags text, a pipe, then its
		/// bytes in hex.
		/// </summary>
		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(StringTable.TextAt7326Len6());
			stringBuilder.Append(RxFlagsText.Format(this.PatternFlags));
			stringBuilder.Append('|');
			HexText.Append(stringBuilder, this.PatternBytes);
			stringBuilder.Append(StringTable.TextAt6970Len14());
			stringBuilder.Append(RxFlagsText.Format(this.MaskFlags));
			stringBuilder.Append('|');
			HexText.Append(stringBuilder, this.MaskBytes);
			stringBuilder.Append(StringTable.TextAt6686Len4());
			return stringBuilder.ToString();
		}

		internal const int ResponseLength = 26;

		private readonly RxFlags maskFlags;

		private readonly RxFlags patternFlags;

		private readonly ReadOnlySpan<byte> maskBytes;

		private readonly ReadOnlySpan<byte> patternBytes;
	}

	public readonly partial struct IoControlParameter
	{
		public IoControlParameter(int id, ConnectFlags flags)
		{
			this.id = id;
			this.flags = flags;
		}

		public override string ToString()
		{
			// Uses the same format entry as FilterRule.ToString, showing id and flags in its two
			// slots.
			return string.Format(StringTable.TextAt10856Len20(), this.Id, this.Flags);
		}

		private readonly int id;

		private readonly ConnectFlags flags;
	}
}

namespace App.Transport
{
	/// <summary>
	/// Adds nothing to TransportBase; offset defaults to 0 when omitted.
	/// </summary>
	internal class InputStream : TransportBase
	{
		internal InputStream(StatusType statusType, int offset = 0) : base(statusType, offset)
		{
		}
	}

	public class TransportException : VehicleException
	{
		/// <summary>
		/// Fatal defaults to false, as in VehicleException, which this passes it to.
		/// </summary>
		public TransportException(string message, bool fatal = false) : base(message, fatal)
		{
		}

		public TransportException(string message, Exception innerException, bool fatal = false) : base(message, innerException, fatal)
		{
		}
	}

	/// <summary>
	/// Holds a status type, an offset and two stream references; buffer and stream have no
	/// initializers, so they are null until derived code assigns them.
	/// </summary>
	internal abstract class TransportBase
	{
		protected TransportBase(StatusType statusType, int offset = 0)
		{
			this.statusType = statusType;
			this.offset = offset;
		}

		private const byte StartMarker = 254;

		private const byte EscapeMarker = 33;

		private readonly int offset;

		private MemoryStream buffer;

		private readonly StatusType statusType;

		private Stream stream;
	}

	internal class OutputStream : TransportBase
	{
		/// <summary>
		/// Differs from InputStream only by also storing the reply code it is given.
		/// </summary>
		internal OutputStream(StatusType statusType, ReplyCode replyCode, int offset = 0) : base(statusType, offset)
		{
			this.replyCode = replyCode;
		}

		private readonly ReplyCode replyCode;
	}
}

namespace App.Network
{
	internal partial class TcpConnectionSettings
	{
		/// <summary>
		/// Field initializers run before this empty body, so each new instance creates its own
		/// TcpClient.
		/// </summary>
		public TcpConnectionSettings()
		{
		}

		/// <summary>
		/// Same value as the ReceiveTimeout literal below, which does not read this constant.
		/// </summary>
		private const int ReceiveTimeoutMs = 5000;

		/// <summary>
		/// TcpClient timeouts are in milliseconds: 5000 ms to receive, 500 ms to send.
		/// </summary>
		private readonly TcpClient client = new TcpClient
		{
			ReceiveTimeout = 5000,
			SendTimeout = 500
		};
	}

	public partial class ConnectionWrapper : IDevice, IDisposable
	{
		private ConnectionWrapper(DeviceInfo deviceInfo, TcpConnectionSettings connection)
		{
			this.connection = connection;
			this.deviceInfo = deviceInfo;
		}

		/// <summary>
		/// Any exception from Close is swallowed, so Dispose never throws; a null connection raises
		/// NullReferenceException inside the try and is swallowed too.
		/// </summary>
		public void Dispose()
		{
			try
			{
				this.connection.Close();
			}
			catch (Exception)
			{
			}
		}

		private readonly TcpConnectionSettings connection;

		private readonly DeviceInfo deviceInfo;

		private bool disposed;
	}
}

namespace App.Requests
{
	/// <summary>
	/// A stack-only wrapper around one channel id; as a ref struct it cannot be boxed or kept in a
	/// class field.
	/// </summary>
	internal readonly ref struct ChannelHandle
	{
		internal ChannelHandle(int channelId)
		{
			this.channelId = channelId;
		}

		private readonly int channelId;
	}

	/// <summary>
	/// Must be a ref struct because ChannelIds holds a span.
	/// </summary>
	internal readonly ref struct ProtocolHandle
	{
		internal ProtocolHandle(ChannelIds channelIds)
		{
			this.channelIds = channelIds;
		}

		private readonly ChannelIds channelIds;
	}

	internal readonly ref struct FrameHandle
	{
		internal FrameHandle(MessageStatus status, MessageFlags flags, int length)
		{
			this.status = status;
			this.flags = flags;
			this.length = length;
		}

		private readonly MessageStatus status;

		private readonly MessageFlags flags;

		private readonly int length;
	}

	/// <summary>
	/// Must be a ref struct because RawMessage holds a span; the message is copied by value, but
	/// its span still points at the caller's memory.
	/// </summary>
	internal readonly ref struct MessageRequest
	{
		internal MessageRequest(int channelId, RawMessage message)
		{
			this.channelId = channelId;
			this.message = message;
		}

		private readonly int channelId;

		private readonly RawMessage message;
	}

	internal readonly ref struct ByteRequest
	{
		internal ByteRequest(int channelId, byte value)
		{
			this.channelId = channelId;
			this.value = value;
		}

		private readonly int channelId;

		private readonly byte value;
	}

	internal readonly ref struct PayloadHandle
	{
		/// <summary>
		/// Null and empty payloads both throw ArgumentException with the same message; a non-empty
		/// array is stored by reference.
		/// </summary>
		internal PayloadHandle(int channelId, byte[] payload)
		{
			if (payload == null)
			{
				throw new ArgumentException(StringTable.TextAt9676Len38());
			}
			if (payload.Length == 0)
			{
				throw new ArgumentException(StringTable.TextAt9676Len38());
			}
			this.channelId = channelId;
			this.payload = payload;
		}

		private readonly int channelId;

		private readonly byte[] payload;
	}

	internal readonly ref struct FilterRequest
	{
		internal FilterRequest(int channelId, ScanOptions options, FilterPair filter)
		{
			this.channelId = channelId;
			this.options = options;
			this.filter = filter;
		}

		private readonly int channelId;

		private readonly ScanOptions options;

		private readonly FilterPair filter;
	}

	internal readonly ref struct PatternRequest
	{
		internal PatternRequest(int channelId, ResultCode[] codes)
		{
			// Null throws ArgumentNullException; a length of 0 or above 50 throws
			// ArgumentException. 50 codes are accepted, 51 are not.
			if (codes == null)
			{
				throw new ArgumentNullException(StringTable.TextAt10134Len20());
			}
			if (codes.Length == 0 || codes.Length > 50)
			{
				throw new ArgumentException(StringTable.TextAt10134Len20());
			}
			this.channelId = channelId;
			this.codes = codes;
		}

		private readonly int channelId;

		private readonly ResultCode[] codes;
	}

	internal readonly ref struct ChannelSetup
	{
		internal ChannelSetup(ChannelIds channelIds, MessageStatus status, FilterRule rule)
		{
			this.channelIds = channelIds;
			this.status = status;
			this.rule = rule;
		}

		private readonly ChannelIds channelIds;

		private readonly MessageStatus status;

		private readonly FilterRule rule;
	}

	internal readonly ref struct MessageSetRequest
	{
		/// <summary>
		/// Same bounds as PatternRequest: items must be non-null and hold 1 to 50 entries.
		/// </summary>
		internal MessageSetRequest(int channelId, MessageItem[] items)
		{
			if (items == null)
			{
				throw new ArgumentNullException(StringTable.TextAt10134Len20());
			}
			if (items.Length == 0 || items.Length > 50)
			{
				throw new ArgumentException(StringTable.TextAt10134Len20());
			}
			this.channelId = channelId;
			this.items = items;
		}

		private readonly int channelId;

		private readonly MessageItem[] items;
	}

	internal readonly ref struct TransmitRequest
	{
		/// <summary>
		/// Holds three RawMessage values alongside the channel id and mode, so all three spans must
		/// outlive this request.
		/// </summary>
		internal TransmitRequest(int channelId, App.VehicleInterface.ChannelMode mode, RawMessage mask, RawMessage pattern, RawMessage flowControl)
		{
			this.channelId = channelId;
			this.mode = mode;
			this.mask = mask;
			this.pattern = pattern;
			this.flowControl = flowControl;
		}

		private readonly int channelId;

		private readonly App.VehicleInterface.ChannelMode mode;

		private readonly RawMessage mask;

		private readonly RawMessage pattern;

		private readonly RawMessage flowControl;
	}

	internal readonly ref struct ReadMessageRequest
	{
		internal ReadMessageRequest(int channelId, RawMessage message, int timeout)
		{
			this.channelId = channelId;
			this.message = message;
			this.timeout = timeout;
		}

		private readonly int channelId;

		private readonly RawMessage message;

		private readonly int timeout;
	}

	internal readonly ref struct TimeoutParams
	{
		internal TimeoutParams(int channelId, int timeout)
		{
			this.channelId = channelId;
			this.timeout = timeout;
		}

		private readonly int channelId;

		private readonly int timeout;
	}

	internal readonly ref struct ThresholdParams
	{
		internal ThresholdParams(int channelId, int threshold)
		{
			this.channelId = channelId;
			this.threshold = threshold;
		}

		private readonly int channelId;

		private readonly int threshold;
	}

	internal readonly ref struct WriteRequest
	{
		/// <summary>
		/// Combines a multi-id ChannelIds, a message and an I/O control parameter; the ChannelIds
		/// span keeps this a ref struct.
		/// </summary>
		internal WriteRequest(ChannelIds channelIds, RawMessage message, IoControlParameter parameter)
		{
			this.channelIds = channelIds;
			this.message = message;
			this.parameter = parameter;
		}

		private readonly ChannelIds channelIds;

		private readonly RawMessage message;

		private readonly IoControlParameter parameter;
	}
}

namespace App.Native
{
	public abstract partial class DisposableBase : IDisposable
	{
		/// <summary>
		/// Derived classes put their cleanup here.
		/// </summary>
		protected abstract void ReleaseResources();

		/// <summary>
		/// Runs only if Dispose was not called, passing false.
		/// </summary>
		~DisposableBase()
		{
			this.Dispose(false);
		}

		/// <summary>
		/// Passes true, then SuppressFinalize stops the finalizer from running later, so cleanup is
		/// not repeated after an explicit Dispose.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private bool disposed;
	}

	internal abstract class NativeResource : DisposableBase
	{
		/// <summary>
		/// handle starts as IntPtr.Zero; each subclass must report its Capacity.
		/// </summary>
		private IntPtr handle;

		protected abstract int Capacity { get; }
	}

	internal partial class LimitedResource : NativeResource
	{
		private LimitedResource(int limit)
		{
			// Zero and negative limits throw; any positive value is stored.
			if (limit <= 0)
			{
				throw new ArgumentException(StringTable.TextAt5308Len24());
			}
			this.limit = limit;
		}

		private readonly int limit;
	}

	internal partial class MessageSetResource : NativeResource
	{
		/// <summary>
		/// Builds one MessageItem per code in the same order, each with Value 0; an empty array
		/// gives an empty item set.
		/// </summary>
		private MessageSetResource(ResultCode[] codes)
		{
			if (codes == null)
			{
				throw new ArgumentNullException(StringTable.TextAt4826Len32());
			}
			this.items = new MessageItem[codes.Length];
			for (int i = 0; i < this.items.Length; i++)
			{
				this.items[i] = new MessageItem(codes[i]);
			}
		}

		/// <summary>
		/// Stores the array itself with only a null check, so none of MessageSetRequest's 1 to 50
		/// bounds apply here.
		/// </summary>
		private MessageSetResource(MessageItem[] items)
		{
			if (items == null)
			{
				throw new ArgumentNullException(StringTable.TextAt10134Len20());
			}
			this.items = items;
		}

		private readonly MessageItem[] items;
	}

	internal partial class PendingItem : NativeResource
	{
		internal PendingItem(ConnectMode mode)
		{
			this.mode = mode;
		}

		private readonly ConnectMode mode;
	}

	internal partial class PendingQueue : DisposableBase
	{
		internal PendingQueue(ConnectMode mode)
		{
			this.mode = mode;
		}

		private readonly ConnectMode mode;

		/// <summary>
		/// Created with the object, so the queue starts empty and is never null.
		/// </summary>
		private readonly Queue<PendingItem> items = new Queue<PendingItem>();
	}

	internal partial class ReceiveBuffer : NativeResource
	{
		internal ReceiveBuffer(ConnectMode mode)
		{
			this.mode = mode;
		}

		private readonly ConnectMode mode;
	}

	internal partial class TimeoutResource : NativeResource
	{
		private TimeoutResource(int timeout)
		{
			// Zero and negative timeouts throw ArgumentOutOfRangeException; this is the only shown
			// constructor here that uses that exception type for a bad value.
			if (timeout <= 0)
			{
				throw new ArgumentOutOfRangeException(StringTable.TextAt4500Len26());
			}
			this.timeout = timeout;
		}

		private readonly int timeout;
	}

	/// <summary>
	/// Holds a library handle and one public delegate field per native entry point; the fields
	/// start null, and calling one before it is assigned throws NullReferenceException.
	/// </summary>
	internal class NativeApi
	{
		private NativeApi(IntPtr library, ConnectMode mode)
		{
			this.library = library;
			this.mode = mode;
		}

		private IntPtr library;

		/// <summary>
		/// Matches the StdCall argument on every delegate attribute below, which repeat it
		/// literally.
		/// </summary>
		private const CallingConvention Convention = CallingConvention.StdCall;

		private readonly ConnectMode mode;

		public NativeApi.OpenDeviceDelegate OpenDevice;

		public NativeApi.CloseDeviceDelegate CloseDevice;

		public NativeApi.ResetChannelDelegate ResetChannel;

		public NativeApi.ReadMessagesDelegate ReadMessages;

		public NativeApi.StartPeriodicMessageDelegate StartPeriodicMessage;

		public NativeApi.StopPeriodicMessageDelegate StopPeriodicMessage;

		public NativeApi.RemoveFilterDelegate RemoveFilter;

		public NativeApi.ReadVersionInfoDelegate ReadVersionInfo;

		public NativeApi.GetErrorTextDelegate GetErrorText;

		public NativeApi.ControlIoDelegate ControlIo;

		public NativeApi.OpenChannelDelegate OpenChannel;

		public NativeApi.WriteMessagesDelegate WriteMessages;

		public NativeApi.AddFilterDelegate AddFilter;

		public NativeApi.CountDevicesDelegate CountDevices;

		public NativeApi.FreeDeviceHandleDelegate FreeDeviceHandle;

		public NativeApi.OpenChannelExDelegate OpenChannelEx;

		public NativeApi.PeekMessagesDelegate PeekMessages;

		public NativeApi.AddFilterSimpleDelegate AddFilterSimple;

		public NativeApi.CreateChannelDelegate CreateChannel;

		public NativeApi.DestroyChannelDelegate DestroyChannel;

		public NativeApi.WaitForChannelsDelegate WaitForChannels;

		/// <summary>
		/// Each signature returns an int status; every ref int parameter passes a value in and
		/// reads back what the native side writes there.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate int CreateChannelDelegate(int physicalChannelId, int protocolId, int flags, IntPtr pChannelDescriptor, ref int logicalChannelId);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate int DestroyChannelDelegate(int logicalChannelId);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate int WaitForChannelsDelegate(IntPtr pChannelSet, int selectType, int timeout);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate int OpenDeviceDelegate(string name, ref int deviceId);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate int CloseDeviceDelegate(int deviceId);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate int ResetChannelDelegate(int channelId);

		/// <summary>
		/// numMsgs is a ref int, so the count is passed in and read back after the call.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate int ReadMessagesDelegate(int channelId, IntPtr pMsgs, ref int numMsgs, int timeout);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate int StartPeriodicMessageDelegate(int channelId, IntPtr pMsg, ref int msgId, int timeInterval);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate int StopPeriodicMessageDelegate(int channelId, int msgId);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate int RemoveFilterDelegate(int channelId, int filterId);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate int ReadVersionInfoDelegate(int deviceId, IntPtr firmwareVersion, IntPtr dllVersion, IntPtr apiVersion);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate int GetErrorTextDelegate(IntPtr errorDescription);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate int ControlIoDelegate(int controlTarget, int ioctlID, IntPtr input, IntPtr output);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate int OpenChannelDelegate(int deviceId, int protocolId, int flags, int baudRate, ref int channelId);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate int WriteMessagesDelegate(int channelId, IntPtr msg, ref int numMsgs, int timeout);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate int AddFilterDelegate(int channelid, int filterType, IntPtr maskMsg, IntPtr patternMsg, IntPtr flowControlMsg, ref int filterId);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate int CountDevicesDelegate(ref int deviceCount);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate int FreeDeviceHandleDelegate(IntPtr pSDevice);

		/// <summary>
		/// ResourceStruct is passed by value, so its packed layout decides the bytes the native
		/// side receives.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate int OpenChannelExDelegate(int deviceId, int protocolId, int flags, int baudRate, ChannelMode.ResourceStruct resourceStruct, ref int channelId);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate int PeekMessagesDelegate(int physicalOrLogicalChannelId, IntPtr pMsg, ref int numMsgs);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate int AddFilterSimpleDelegate(int channelId, int filterType, IntPtr maskMsg, IntPtr patternMsg, ref int filterId);
	}

	internal partial class UnusedResource : NativeResource
	{
		private UnusedResource()
		{
		}
	}

	internal partial class ChannelConfig : NativeResource
	{
		private ChannelConfig()
		{
		}

		private string name;

		private ChannelState channelState;

		private LinkState linkState;

		private SessionState sessionState;

		private int baudRate;

		private int flags;

		private int protocolId;
	}

	internal partial class ChannelMode : NativeResource
	{
		/// <summary>
		/// A count of 0 throws, and so does anything above 2 (MaxConnections), each with its own
		/// message.
		/// </summary>
		private ChannelMode(int connections)
		{
			if (connections == 0)
			{
				throw new ArgumentException(StringTable.TextAt9106Len32());
			}
			if (connections > 2)
			{
				throw new ArgumentException(StringTable.TextAt7702Len122());
			}
			this.connections = connections;
		}

		private readonly int connections;

		/// <summary>
		/// Sequential with Pack = 1, so fields keep this order with no padding: 4 + 4 + 8 = 16
		/// bytes in a 64-bit process, 12 in a 32-bit one. Reordering or adding fields changes the
		/// native layout.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		internal struct ResourceStruct
		{
			internal ResourceStruct(int channelNumber, int options, IntPtr buffer)
			{
				this.ChannelNumber = channelNumber;
				this.Options = options;
				this.Buffer = buffer;
			}

			internal int ChannelNumber;

			internal int Options;

			internal IntPtr Buffer;
		}
	}

	internal partial class DeviceResource : NativeResource
	{
		private DeviceResource(int size)
		{
			// Zero and negative sizes throw ArgumentException before the size is stored.
			if (size <= 0)
			{
				throw new ArgumentException(StringTable.TextAt11488Len32());
			}
			this.size = size;
		}

		private readonly int size;
	}
}

namespace App.VehicleInterface
{
	/// <summary>
	/// Static class with two name constants paired with two static process slots; being static, the
	/// slots are shared by all callers in the process.
	/// </summary>
	public static class DriverLoader
	{
		private const string Proxy32Name = "jprox32";

		private const string Proxy64Name = "jprox64";

		private static DriverProcess proxy32Process;

		private static DriverProcess proxy64Process;

		private class DriverProcess
		{
			/// <summary>
			/// Records a started Process together with the filter type and instance id it was
			/// launched for; all three are fixed after construction.
			/// </summary>
			internal DriverProcess(Process process, FilterType filterType, int instanceId)
			{
				this.process = process;
				this.filterType = filterType;
				this.instanceId = instanceId;
			}

			private readonly Process process;

			private readonly FilterType filterType;

			private readonly int instanceId;
		}
	}
}
