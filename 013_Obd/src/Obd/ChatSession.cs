/*
 * Runs a diagnostic chat session. The constructor checks its inputs and builds the vehicle session
 * through a factory. It then creates the helper handlers, each bound to this session, and sets
 * Wifi with unlocked protocol defaults. A nested runner turns each line of a text document into a
 * request sent through a request handler, and a scope set by one line carries forward to later
 * requests. A disconnect always announces itself first, but only a non-quiet, non-forced
 * disconnect of a link that is not already closing broadcasts the change and resets state.
 * Data-received events go to an async handler, and its failures are reported to the event source.
 */
using System;
using System.Threading.Tasks;

namespace Obd
{
    public partial class ChatSession : Requests.IResponseDecoder
    {
        private readonly Events.EventSource events;
        private AccountInfo account;
        private EcuAddress address;
        private Requests.IStringTranslator translator;
        private int retryLimit;
        private int retryIndex;
        private FuelFlags fuelFlags;
        private readonly VehicleSession vehicleSession;
        private readonly MotionLockService motionLock;
        private readonly PrivacyHandler privacyHandler;
        private readonly StatusReporter statusReporter;
        private readonly MessageBatcher messageBatcher;
        private readonly FaultCodeCatalog faultCodes;
        private readonly TransferHandler transferHandler;
        private readonly StatusHandler statusHandler;
        private readonly NameSet names;
        private Adapters.StreamPipeline pipeline;
        private readonly IFuelInfo source;
        private bool disposed;
        private System.EventHandler stateChanged;
        private System.EventHandler<MessageEventArgs> messageReceived;
        private readonly RequestQueue requests;
        private ChannelHandler channelHandler;
        private HistoryHandler historyHandler;
        private SyncHandler syncHandler;
        private StorageHandler storageHandler;
        private ReconnectHandler reconnectHandler;
        private bool initialized;

        /// <summary>
        /// Public entry point that supplies the default vehicle-session factory.
        /// </summary>
        public ChatSession(IFuelInfo source, SessionLogging.Session session)
            : this(source, session, new System.Func<ChatSession, VehicleSession>(CreateVehicleSession))
        {
        }

        /// <summary>
        /// The factory runs before any helper handler exists, so it receives a session whose
        /// handlers are still null.
        /// </summary>
        protected ChatSession(IFuelInfo source, SessionLogging.Session session, System.Func<ChatSession, VehicleSession> sessionFactory)
        {
            // Every new session starts out targeting address 16.
            address = new EcuAddress(System.Convert.ToUInt16(16));
            names = new NameSet();
            requests = new RequestQueue();
            // Both null checks throw before any handler is created, so a failed construction
            // subscribes nothing.
            this.source = source ?? throw new System.ArgumentNullException((string)App.StringDecoding.StringDecoder.DecodeSourceParameterName());
            events = new Events.EventSource(session ?? throw new System.ArgumentNullException((string)App.StringDecoding.StringDecoder.DecodeSessionParameterName()));
            vehicleSession = sessionFactory.Invoke(this);

            // Each handler gets this session. Several of them subscribe to its Disconnected event
            // in their own constructors.
            motionLock = new MotionLockService(this);
            privacyHandler = new PrivacyHandler(this);
            statusReporter = new StatusReporter(this);
            messageBatcher = new MessageBatcher(this);
            faultCodes = new FaultCodeCatalog(this);
            transferHandler = new TransferHandler(this);
            statusHandler = new StatusHandler(this);
            // The connection type and options are applied last, after all handlers exist.
            SetConnectionType(Adapters.ConnectionType.Wifi);
            Options.Defaults = Adapters.ProtocolDefaults.Defaults;
            Options.IsLocked = false;
        }

        /// <summary>
        /// Three retries unless configured otherwise.
        /// </summary>
        private static readonly int DefaultRetryLimit = 3;

        private class PollingOptions
        {
            private readonly int count;
            private readonly int interval;
            /// <summary>
            /// With no interval given, polling uses 200.
            /// </summary>
            internal PollingOptions(int count, int interval = 200)
            {
                this.count = count;
                this.interval = interval;
            }
        }

        /// <summary>
        /// Bundles a loaded document, the handler that sends requests and the owning session for
        /// one script run.
        /// </summary>
        private sealed class CommandContext
        {
            public TextDocument state;
            public IRequestHandler transport;
            public ChatSession session;

            /// <summary>
            /// Classifies lines in a fixed order. Adapter commands come first, then the exact
            /// terminating control line, then delay lines, then scope lines, and anything else is
            /// sent as a formatted request.
            /// </summary>
            internal async System.Threading.Tasks.Task RunAsync()
            {
                // Paired with EndReading in the finally block, so reading is closed on normal end,
                // break, cancellation or error.
                state.BeginReading();
                try
                {
                    // Remains null until a scope line appears, and every later request reuses the
                    // latest value.
                    string scope = null;
                    string line;
                    while ((line = state.ReadLine()) != null)
                    {
                        // Checked once per line, so cancellation stops the run between lines.
                        state.Cancellation.ThrowIfCancellationRequested();
                        line = line.Trim();
                        if (ChatSession.IsAdapterCommand(line))
                        {
                            await transport.SendRequest(RequestSource.Adapter, line, null, null).ConfigureAwait(false);
                            continue;
                        }

                        if (line.Equals((string)App.StringDecoding.StringDecoder.DecodeAt47284Len8(), System.StringComparison.OrdinalIgnoreCase))
                        {
                            await transport.SendRequest(RequestSource.Control, line, null, null).ConfigureAwait(false);
                            // This line is sent and then ends the script, so any lines after it
                            // are never read.
                            break;
                        }

                        if (line.StartsWith((string)App.StringDecoding.StringDecoder.DecodeAt88436Len10(), System.StringComparison.OrdinalIgnoreCase))
                        {
                            // Everything after the first five characters must parse as a
                            // non-negative integer. Text such as 250 there waits 250 milliseconds,
                            // while an empty, non-numeric or negative value throws before anything
                            // is sent.
                            if (line.Length <= 5 || !int.TryParse(line.Substring(5), out int delay) || delay < 0)
                            {
                                throw new System.Exception((string)App.StringDecoding.StringDecoder.DecodeInvalidDelayPrefix() + line + (string)App.StringDecoding.StringDecoder.DecodeInvalidDelaySuffix());
                            }
                            // The delay line is sent first and the wait happens afterwards.
                            // Cancelling during the wait ends the run with a cancellation
                            // exception.
                            await transport.SendRequest(RequestSource.Control, line, null, null).ConfigureAwait(false);
                            await System.Threading.Tasks.Task.Delay(delay, state.Cancellation).ConfigureAwait(false);
                            continue;
                        }

                        if (line.StartsWith((string)App.StringDecoding.StringDecoder.DecodeScopeCommand(), System.StringComparison.OrdinalIgnoreCase))
                        {
                            // Everything after the first four characters, trimmed, becomes the new
                            // scope. A value X that lacks the marker becomes the marker followed
                            // by X, and a blank value stays as an empty scope.
                            scope = line.Substring(4).Trim();
                            if (!string.IsNullOrWhiteSpace(scope) && !scope.StartsWith((string)App.StringDecoding.StringDecoder.DecodeScopeMarker()))
                            {
                                scope = (string)App.StringDecoding.StringDecoder.DecodeScopeMarker() + scope;
                            }
                            await transport.SendRequest(RequestSource.Header, line, null, null).ConfigureAwait(false);
                            continue;
                        }

                        // Both the original line and its formatted text are passed on together
                        // with the current scope.
                        string text = session.FormatRequest(line, scope);
                        // Lines that begin with either extended prefix are sent as Extended, and
                        // all other lines as Standard.
                        RequestSource requestSource = (line.StartsWith((string)App.StringDecoding.StringDecoder.DecodeExtendedPrefixA(), System.StringComparison.OrdinalIgnoreCase) || line.StartsWith((string)App.StringDecoding.StringDecoder.DecodeExtendedPrefixB(), System.StringComparison.OrdinalIgnoreCase)) ? RequestSource.Extended : RequestSource.Standard;
                        await transport.SendRequest(requestSource, line, text, scope).ConfigureAwait(false);
                    }
                }
                finally
                {
                    state.EndReading();
                }
            }
        }

        /// <summary>
        /// Holds a factory and stores its result only when Evaluate is called, so the value stays
        /// at its default until then.
        /// </summary>
        private sealed class DeferredValue<T>
        {
            public T value;
            public System.Func<T> factory;

            internal void Evaluate()
            {
                value = factory();
            }
        }

        /// <summary>
        /// With the default isQuiet of true, a call only raises OnDisconnecting and returns.
        /// </summary>
        private async System.Threading.Tasks.Task DisconnectAsync(bool isForced, bool isQuiet = true)
        {
            // Raised on every call, before the early return, with the link's current closing
            // state.
            Link.OnDisconnecting(new DataReceivedEventArgs(isForced, isQuiet, Link.IsClosing));
            if (isQuiet || isForced || Link.IsClosing)
            {
                return;
            }
            ConnectionChangedEventArgs args = new ConnectionChangedEventArgs(false, Profile.Mode);
            // The async notification is awaited before the synchronous event is raised, and both
            // carry the same disconnected arguments.
            await Link.NotifyConnectionChangedAsync(args);
            Link.OnConnectionChanged(args);
            // State is reset only after both notifications have finished.
            ResetState();
        }

        /// <summary>
        /// The whole file is loaded before any line runs.
        /// </summary>
        private async System.Threading.Tasks.Task LoadAndExecuteAsync(string argument, IRequestHandler transport)
        {
            TextDocument document = await TextDocument.LoadFileAsync(argument).ConfigureAwait(false);
            await ExecuteDocumentAsync(document, transport).ConfigureAwait(false);
        }

        /// <summary>
        /// Async void, so any exception is caught here. An exception escaping an async void method
        /// cannot be observed by the caller that raised the event.
        /// </summary>
        private async void OnDataReceived(object sender, DataReceivedEventArgs eventArgs)
        {
            try
            {
                await HandleDataAsync(eventArgs.IsForced, eventArgs.IsQuiet);
            }
            catch (System.Exception ex)
            {
                // Errors go to the event source instead of being rethrown.
                events.ReportError(ex);
            }
        }
    }
}
