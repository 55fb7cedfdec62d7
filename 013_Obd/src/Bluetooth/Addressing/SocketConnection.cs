/*
 * Connects to a paired Bluetooth device over a serial-port socket through InTheHand's
 * BluetoothClient. A ConnectionLink first goes to PrepareTarget. Opening, directly or through
 * ActionSendAsync, then checks the link and its address, discards any old client, makes a new one
 * and connects, and marks the entry paired on success. Reads and writes share the client's single
 * stream, which takes the timeouts stored by SetTimeouts. Dispose and CompleteScan drop the client
 * so that a later open starts fresh.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using InTheHand.Net;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;
using Communication;
using Events;
using WelmeBex.Resources.General;

namespace Bluetooth.Addressing
{
    internal class SocketConnection : DeviceConnection
    {
        private ConnectionLink _pairedDevice;
        private BluetoothClient _bluetoothClient;
        /// <summary>
        /// The value is Timeout.Infinite (-1) until SetTimeouts runs, and it reaches the stream
        /// only in GetReadStream, so it must be set before the stream is taken.
        /// </summary>
        private int _readTimeout = Timeout.Infinite;
        private int _writeTimeout = Timeout.Infinite;

        public SocketConnection(EventSource logger) : base(logger)
        {
        }

        public override void Dispose()
        {
            // The field is cleared before disposing, so IsConnected reports false at once and a
            // second Dispose does nothing.
            var cl = this._bluetoothClient;
            this._bluetoothClient = null;
            if (cl != null)
            {
                cl.Dispose();
            }
        }

        internal override async Task OpenAsync()
        {
            if (this._pairedDevice == null)
            {
                throw new Exception(Strings.DEVICE_NO_BT_DEVICE_PAIRED);
            }

            // The ?. makes a link with no entry count as a missing address too.
            if (DeviceAddress.AreEqual(this._pairedDevice.Entry?.Address, null))
            {
                throw new Exception(Strings.DEVICE_MAC_ADDRESS_MISSING);
            }

            if (this.IsConnected)
                throw new Exception(Strings.DEVICE_MAC_ADDRESS_MISSING);

            // Releases a client left from an earlier open that is no longer connected.
            this.Dispose();

            this._bluetoothClient = new BluetoothClient();
            var ba = new BluetoothAddress(this._pairedDevice.Entry.Address.AddressAsUlong);
            await this._bluetoothClient.ConnectAsync(ba, BluetoothService.SerialPort);

            // The entry is marked paired only after the socket reports it is connected.
            if (this.IsConnected)
            {
                this._pairedDevice.Entry.IsPaired = true;
            }
        }

        internal override bool IsConnected
        {
            get { return this._bluetoothClient != null && this._bluetoothClient.Connected; }
        }

        internal override int ReadTimeout
        {
            get { return this._readTimeout; }
        }

        internal override int WriteTimeout
        {
            get { return this._writeTimeout; }
        }

        internal override void PrepareTarget(DescribedTarget target)
        {
            // The cast throws InvalidCastException for any target that is not a ConnectionLink.
            this._pairedDevice = (ConnectionLink)target;
        }

        protected override Task ActionSendAsync(CancellationToken cancelActionToken)
        {
            return this.OpenAsync();
        }

        /// <summary>
        /// Both directions share the socket's one stream, which takes the timeouts set last.
        /// </summary>
        internal override Stream GetReadStream()
        {
            // Each call sets the timeouts on the stream, so values changed later take effect on
            // the next call.
            var stream = this._bluetoothClient.GetStream();
            stream.ReadTimeout = this._readTimeout;
            stream.WriteTimeout = this._writeTimeout;
            return stream;
        }

        internal override Stream GetWriteStream()
        {
            return this.GetReadStream();
        }

        /// <summary>
        /// Nothing to set up: each open makes its own client.
        /// </summary>
        internal override void SetInstance()
        {
        }

        /// <summary>
        /// The socket has its own stream and takes none from outside.
        /// </summary>
        internal override bool TryUseStream(Stream stream)
        {
            return false;
        }

        internal override void SetTimeouts(int readTimeoutInMilliseconds, int writeTimeoutInMilliseconds)
        {
            this._readTimeout = readTimeoutInMilliseconds;
            this._writeTimeout = writeTimeoutInMilliseconds;
        }

        /// <summary>
        /// Releases the client; the connection can open again.
        /// </summary>
        internal override void CompleteScan()
        {
            this.Dispose();
        }
    }
}
