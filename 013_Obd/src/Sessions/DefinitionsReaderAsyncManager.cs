/*
 * Defines sessions, their providers and queued or scheduled requests. A session binds an address
 * to a status descriptor and owns its own state object. Timed, expiring and buffered variants
 * extend it, and the buffered kind adds a byte buffer, a request queue and a schedule. Providers
 * expose capacity plus hooks to list, create and release sessions, each concrete one keeping an
 * array or a typed list. The status descriptor builds a readable description whose layout is
 * chosen by protocol: ISO 9141 or slow init, fast init, CAN, or the plain protocol description.
 */
using Adapters;
using App.StringDecoding;
using Obd;
using WelmeBex.Resources;
using Protocols;
using System.Collections.Generic;
using System.Text;

namespace Sessions
{
    internal partial class Session : IHasAddress
    {
        private const int MaxQueueSize = 60;
        private int _currentLength;
        private readonly StatusDescriptor _descriptor;
        private int? _timeout;
        private bool _running;
        private PacketFrame? _frame;
        private bool _requestTimedOut;
        /// <summary>
        /// Each session gets its own state instance, and readonly keeps that reference from ever
        /// being replaced.
        /// </summary>
        private readonly SessionState _state = new SessionState();

        /// <summary>
        /// Address goes through the property while the descriptor is fixed for the session's
        /// lifetime.
        /// </summary>
        internal Session(int address, StatusDescriptor descriptor)
        {
            Address = address;
            _descriptor = descriptor;
        }
    }

    internal class SessionState
    {
        private byte _runningReaderId;
        private bool _isRunning;
        private bool _runningReaderTimedOut;
    }

    public partial class StatusDescriptor
    {
        private MessageHeader? _header;
        private ProfileRecord? _profile;
        private PacketFrame? _frame;
        private bool _isCustom;
        /// <summary>
        /// Readonly, so whether a descriptor is an override is decided once when it is constructed.
        /// </summary>
        private readonly bool _isOverride;
        private byte _testerAddress = 0xF1;

        internal StatusDescriptor(bool isOverride)
        {
            _isOverride = isOverride;
        }

        public override string ToString()
        {
            // When details are suppressed, only the protocol description is returned and header,
            // frame and profile are ignored.
            if (SuppressDetails)
            {
                return Protocol.GetDescription();
            }

            // ISO 9141 and slow-init ISO 14230 share one layout, and only the opening prefix
            // differs between them.
            if (Protocol == ModuleCommands.ProtocolType.Iso9141 || Protocol == ModuleCommands.ProtocolType.Iso14230SlowInit)
            {
                var text = new StringBuilder();
                text.Append(Protocol == ModuleCommands.ProtocolType.Iso9141
                    ? StringDecoder.Iso9141Prefix()
                    : StringDecoder.SlowInitPrefix());

                MessageHeader header = Header;
                if (header != null)
                {
                    text.Append(DescribeScanMode(header.Mode));
                    // An address of 0 leaves out the address block and also the frame suffix. For
                    // example, with Address 0 and a frame set, the result is prefix, mode,
                    // closing.
                    if (header.Address != 0)
                    {
                        text.Append(StringDecoder.AddressLead());
                        text.Append(header.Address.ToString((string)StringDecoder.AddressFormat()));
                        text.Append(StringDecoder.AddressTrail());
                        // The frame suffix is nested under the address check, so here it only
                        // appears when the header has a non-zero address.
                        if (Frame != null)
                        {
                            text.Append(StringDecoder.FrameSuffix());
                        }
                    }
                }

                // The closing is appended even when the header is null, so the output is then just
                // prefix plus closing.
                text.Append(StringDecoder.Closing());
                return text.ToString();
            }

            if (Protocol == ModuleCommands.ProtocolType.Iso14230FastInit)
            {
                var text = new StringBuilder();
                text.Append(StringDecoder.FastInitPrefix());
                // A null header falls back to the default scan mode, and unlike the slow-init path
                // the frame suffix here does not depend on an address.
                text.Append(DescribeScanMode(Header?.Mode ?? default(ScanMode)));
                if (Frame != null)
                {
                    text.Append(StringDecoder.FrameSuffix());
                }

                text.Append(StringDecoder.Closing());
                return text.ToString();
            }

            // The CAN layout needs a profile; a CAN descriptor without one falls through to the
            // plain protocol description.
            if (ProtocolInfo.IsCan(Protocol) && Profile != null)
            {
                bool extendedId = IsExtendedId;
                // Bit width comes from the protocol (11 for standard-ID protocols, otherwise 29),
                // while the label comes separately from IsExtendedId.
                int idBits = ProtocolInfo.IsStandardId(Protocol) ? 11 : 29;
                string idLabel = extendedId ? (string)StringDecoder.ExtendedIdLabel() : (string)StringDecoder.StandardIdLabel();
                return string.Format((string)StringDecoder.CanDescriptionFormat(), idLabel, idBits, FormatIdentifier(Profile.Identifier, extendedId, Protocol));
            }

            return Protocol.GetDescription();
        }
    }

    internal abstract class SessionProvider
    {
        internal abstract int Capacity { get; }

        protected abstract IEnumerable<Session> GetSessions();

        protected abstract Session CreateSession(StatusDescriptor descriptor, int address);

        protected abstract void ReleaseSession(Session session);
    }

    internal class TimedSession : Session
    {
        private bool _timerStarted;
        private bool _timedOut;

        internal TimedSession(int address, StatusDescriptor descriptor)
            : base(address, descriptor)
        {
        }
    }

    internal partial class ArraySessionProvider : SessionProvider
    {
        private Session[]? _sessions;
    }

    /// <summary>
    /// Inherits the timer flags of TimedSession on top of the base session.
    /// </summary>
    internal class ExpiringSession : TimedSession
    {
        internal ExpiringSession(int address, StatusDescriptor descriptor)
            : base(address, descriptor)
        {
        }
    }

    internal partial class ExpiringSessionProvider : SessionProvider
    {
        /// <summary>
        /// Typed to ExpiringSession, so this provider can only hold that subclass.
        /// </summary>
        private readonly List<ExpiringSession> _sessions = new List<ExpiringSession>();
    }

    internal class BufferedSession : Session
    {
        private int _bufferLength;
        private byte[]? _buffer;
        private RequestSchedule? _schedule;
        private int _intervalMs = 400;
        /// <summary>
        /// -1 sits below any valid list index.
        /// </summary>
        private int _lastIndex = -1;
        /// <summary>
        /// Each buffered session owns its queue from construction.
        /// </summary>
        private readonly RequestQueue _queue = new RequestQueue();

        internal BufferedSession(int address, StatusDescriptor descriptor)
            : base(address, descriptor)
        {
        }
    }

    internal partial class BufferedSessionProvider : SessionProvider
    {
        private readonly List<BufferedSession> _sessions = new List<BufferedSession>();
    }

    internal partial class PendingRequest
    {
        private readonly int _dataLength;
        private readonly EcuAddress _address;
        private bool _counterStarted;

        /// <summary>
        /// The header flag is stored through the Header property, while the length and address are
        /// fixed readonly values.
        /// </summary>
        internal PendingRequest(int dataLength, ModuleCommands.CommandKind command, EcuAddress address, bool header)
        {
            _dataLength = dataLength;
            _command = command;
            _address = address;
            Header = header;
        }
    }

    internal class RequestQueue
    {
        private bool _started;
        private bool _stopped;
        private readonly List<PendingRequest> _readerInformation = new List<PendingRequest>();
    }

    internal partial class ScheduledRequest
    {
        private readonly int _interval;
        private readonly EcuAddress _address;
        private bool _due;

        /// <summary>
        /// Interval and address are fixed, and only the enabled state is set through a property.
        /// </summary>
        internal ScheduledRequest(int interval, EcuAddress address, bool enabled)
        {
            _interval = interval;
            _address = address;
            Enabled = enabled;
        }
    }

    internal class RequestSchedule
    {
        /// <summary>
        /// Starts at 0, the first entry of the request list.
        /// </summary>
        private int _position;
        private readonly List<ScheduledRequest> _requests = new List<ScheduledRequest>();
    }
}
