/*
 * Tries a fixed list of TCP endpoints in turn and returns the first one that accepts a connection
 * and that the caller chooses to keep. For each candidate, ScanAsync stores the endpoint with
 * PrepareTarget and then calls the inherited ConnectAsync. That call runs ActionSendAsync under a
 * cancellation token, which closes whatever client the last attempt left and connects a new one.
 * The client in _tCommunication is the state every member shares: IsConnected, the stream getters
 * and SetTimeouts all read it, and CompleteScan and Dispose close it.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

using System.Net;
using System.Net.Sockets;

using Adapters;
using App.StringDecoding;
using Communication;
using Events;
using WelmeBex.Resources.General;

namespace Discovery
{
    internal partial class DeviceScanner : DeviceConnection
    {
        #region Constants
        /// <summary>
        /// Both are 4000 ms and are applied to a client only once it has connected.
        /// </summary>
        private static readonly int _sendTimeout = 4000;
        private static readonly int _readTimeout = 4000;
        #endregion

        private TcpClient _tCommunication;
        private IpEndpoint _readWriteInfo;
        private int _currentReadTimeout;
        private int _currentWriteTimeout;

        public DeviceScanner(EventSource events) : base(events)
        {
        }

        public override void Dispose()
        {
            TearDownComm(_tCommunication);
            this._tCommunication = null;
        }

        /// <summary>
        /// The shown calls pass false to log for localized text and true for fixed English text.
        /// The method returns null when no candidate was kept.
        /// </summary>
        public async Task<IpEndpoint> ScanAsync(StatusMessageHandler log, Func<bool> ShouldStop)
        {
            IpEndpoint device = null;
            IpEndpoint device2 = null;
            // Default is tried first, then Adapter. If Default was never set it is null, reading
            // its Address throws inside the try, and the loop goes on to Adapter.
            IpEndpoint[] candidates = new IpEndpoint[]
            {
                IpEndpoint.Default,
                IpEndpoint.Adapter
            };
            foreach (IpEndpoint tcp in candidates)
            {
                // A failure for one candidate, such as a refused or unreachable address, is
                // dropped by the empty catch, and the next candidate is tried.
                try
                {
                    device = tcp;
                    log(string.Format((string)StringDecoder.ScanCheckingFormat(), Strings.CheckingText, device.Address, device.Port), false);
                    log(string.Format("Checking potential device: Ip: {0}, Port: {1}{2}", device.Address, device.Port, Environment.NewLine), true);
                    this.PrepareTarget(device);
                    // Each new attempt first closes the client from the previous candidate, so at
                    // most one client is open.
                    await this.ConnectAsync().ConfigureAwait(false);
                    if (this.IsConnected)
                    {
                        this.SetTimeouts(_sendTimeout, _readTimeout);
                        log("Potential device found.Would you like to continue scanning for other devices? Y/N " + Environment.NewLine, true);
                        // When ShouldStop returns false, the connected client stays open until the
                        // next attempt or CompleteScan closes it, and scanning goes on.
                        if (ShouldStop())
                        {
                            log(Strings.DeviceFoundText + Environment.NewLine, false);
                            device2 = device;
                            break;
                        }
                    }
                }
                catch
                {
                }
            }
            // Runs whether or not a device was kept, so even the returned endpoint's client is
            // closed, and that endpoint must be opened again before use.
            this.CompleteScan();
            if (device2 == null)
                log(Strings.NoDeviceText + Environment.NewLine, false);
            return device2;
        }

        internal override bool IsConnected
        {
            // True only while a client exists and its Connected flag, which reflects its last
            // operation, is true.
            get { return this._tCommunication != null && this._tCommunication.Connected; }
        }

        internal override int ReadTimeout
        {
            get { return this._currentReadTimeout; }
        }

        internal override int WriteTimeout
        {
            get { return this._currentWriteTimeout; }
        }

        internal override void PrepareTarget(DescribedTarget target)
        {
            this._readWriteInfo = (IpEndpoint)target;
        }

        /// <summary>
        /// Any earlier client is closed, then a fresh one connects to the prepared endpoint.
        /// Cancelling the token (CompleteScan or Dispose) closes the client and ends the attempt.
        /// </summary>
        protected override async Task ActionSendAsync(CancellationToken cancelActionToken)
        {
            TearDownComm(this._tCommunication);
            var client = new TcpClient();
            this._tCommunication = client;
            // Disposing the registration right after the connect keeps a later cancel from closing
            // a client that is already connected.
            using (cancelActionToken.Register(() => TearDownComm(client)))
            {
                await client.ConnectAsync(this._readWriteInfo.Address, this._readWriteInfo.Port).ConfigureAwait(false);
            }
            // Makes a cancelled attempt end with OperationCanceledException even if the connect
            // finished before the client was closed.
            cancelActionToken.ThrowIfCancellationRequested();
        }

        /// <summary>
        /// Both directions share the client's one network stream.
        /// </summary>
        internal override Stream GetReadStream()
        {
            return this._tCommunication.GetStream();
        }

        internal override Stream GetWriteStream()
        {
            return this._tCommunication.GetStream();
        }

        /// <summary>
        /// Nothing to set up: each open makes its own client.
        /// </summary>
        internal override void SetInstance()
        {
        }

        /// <summary>
        /// The client has its own stream and takes none from outside.
        /// </summary>
        internal override bool TryUseStream(Stream stream)
        {
            return false;
        }

        internal override void SetTimeouts(int readTimeoutInMilliseconds, int writeTimeoutInMilliseconds)
        {
            this._currentReadTimeout = readTimeoutInMilliseconds;
            this._currentWriteTimeout = writeTimeoutInMilliseconds;
            // Before any client exists, only the stored values change; ActionSendAsync does not
            // copy them to the client it creates later.
            if (this._tCommunication != null)
            {
                this._tCommunication.ReceiveTimeout = readTimeoutInMilliseconds;
                this._tCommunication.SendTimeout = writeTimeoutInMilliseconds;
            }
        }

        /// <summary>
        /// Ends a connect still under way and closes the client; the scanner can open again.
        /// </summary>
        internal override void CompleteScan()
        {
            // Cancel reaches only a connect still running. Once an attempt ends, ConnectAsync has
            // already cleared the source.
            this.CancellationSource?.Cancel();
            TearDownComm(this._tCommunication);
            this._tCommunication = null;
        }

        private static void TearDownComm(TcpClient client)
        {
            client?.Close();
        }
    }
}
