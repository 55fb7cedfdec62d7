using System;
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
        /// Tries each candidate in order and returns the first connected endpoint the caller
        /// chooses to keep, or null if none is kept.
        /// </summary>
        public async Task<IpEndpoint> ScanAsync(StatusMessageHandler log, Func<bool> ShouldStop)
        {
            IpEndpoint device = null;
            IpEndpoint device2 = null;
            IpEndpoint[] candidates = new IpEndpoint[]
            {
                IpEndpoint.Default,
                new IpEndpoint(new IPAddress(new byte[] { 169, 254, 1, 10 }), 23)
            };
            foreach (IpEndpoint tcp in candidates)
            {
                try
                {
                    // Failures for one candidate are swallowed by the empty catch so the loop
                    // moves on to the next address.
                    device = tcp;
                    log(string.Format((string)StringDecoder.ScanCheckingFormat(), Strings.CheckingText, device.Address, device.Port), false);
                    log(string.Format("Checking potential device: Ip: {0}, Port: {1}{2}", device.Address, device.Port, Environment.NewLine), true);
                    this.PrepareTarget(device);
                    await this.ConnectAsync().ConfigureAwait(false);
                    // Timeouts are applied only after a connection succeeds.
                    if (this.IsConnected)
                    {
                        this.SetTimeouts(_sendTimeout, _readTimeout);
                        log("Potential device found.Would you like to continue scanning for other devices? Y/N " + Environment.NewLine, true);
                        // A true result from ShouldStop keeps this endpoint and ends the loop;
                        // false continues with the next candidate.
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
            // Runs after the loop whether or not a device was kept.
            this.CompleteScan();
            // Null here means no candidate both connected and was kept.
            if (device2 == null)
                log(Strings.NoDeviceText + Environment.NewLine, false);
            return device2;
        }
    }
}
