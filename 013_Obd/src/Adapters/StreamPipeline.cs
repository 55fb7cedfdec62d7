/*
 * Abstract base for adapter transport pipelines. Subclasses supply the channel, size and timeout
 * limits, connection logic, session open and close, routing and sending. The base keeps the event
 * source passed to it, along with busy, connected, paused and stopping flags, request timing and
 * data and message event handlers. Construction gives each pipeline its own new command set and
 * starts the request delay at DefaultTimeoutMs.
 */
using Adapters;
using Communication;
using DtcTables;
using Events;
using Obd;
using Packets;
using Sessions;
using System;
using System.Threading.Tasks;

namespace Adapters
{
    internal abstract partial class StreamPipeline : IDisposable
    {
        /// <summary>
        /// Read-only after construction and protected, so derived pipelines read the same event
        /// source given to the base constructor.
        /// </summary>
        protected readonly EventSource config;
        protected const int defaultBatchSize = 25;
        protected const int defaultQueueLimit = 25;
        /// <summary>
        /// A const protected member is baked into derived classes at compile time, so changing it
        /// requires rebuilding them.
        /// </summary>
        protected const int retryLimit = 3;
        private bool _doRequestReceived;
        private bool _disposed;
        private FilterOptions? _filterOptions;
        /// <summary>
        /// Delay between requests, in milliseconds, seeded from DefaultTimeoutMs in the
        /// constructor.
        /// </summary>
        private int _requestDelay;
        protected bool isBusy;
        private bool _isConnected;
        private bool _isPaused;
        private bool _isStopping;
        private DateTime _lastRequestTime;
        private SessionProvider? _asyncReaders;
        private EventHandler<DataReceivedEventArgs>? _dataReceived;
        private EventHandler<MessageEventArgs>? _messageReceived;

        protected abstract ResponseBase Channel { get; }

        internal abstract int MaxPacketSize { get; }

        internal abstract int WindowSize { get; }

        internal abstract int ReadTimeout { get; }

        internal abstract bool IsEncrypted { get; }

        internal abstract bool IsReady { get; }

        internal abstract bool IsSecure { get; }

        /// <summary>
        /// Each send is tied to a session and an ECU address, and the returned record describes
        /// that readout.
        /// </summary>
        internal abstract ReadoutRecord BeginSend(Session session, Packet packet, EcuAddress address);

        internal abstract bool TryFlush();

        internal abstract AccountInfo CreateRequest();

        internal abstract string Endpoint { get; }

        /// <summary>
        /// Async connect receives the connection type, target and filter options in one call, so an
        /// implementation has everything needed to set up the link before any session opens.
        /// </summary>
        internal abstract Task ConnectAsync(ConnectionType connectionType, DescribedTarget target, FilterOptions options);

        protected abstract void OnConnectionChanged(bool connected);

        internal abstract void Reset();

        internal abstract Session OpenSession(StatusDescriptor descriptor);

        internal abstract void CloseSession(Session session);

        internal abstract AdapterStatus ResolveRoute(Session session);

        internal abstract void SetSessionActive(Session session, bool active);

        internal abstract bool CanHandle(SelectorMode mode);

        internal abstract void Resize(int first, int second);

        public abstract void Dispose();

        /// <summary>
        /// Every instance creates a new command set, so command state is not shared between
        /// pipelines.
        /// </summary>
        internal StreamPipeline(EventSource config)
        {
            _commands = new ModuleCommands.CommandSet();
            // Static field initializers run before any instance constructor, so this reads 2000
            // even though the field is declared lower in the class.
            _requestDelay = DefaultTimeoutMs;
            this.config = config;
        }

        /// <summary>
        /// 2000 ms, the starting value for each pipeline's request delay.
        /// </summary>
        internal static readonly int DefaultTimeoutMs = 2000;
    }
}
