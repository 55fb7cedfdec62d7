/*
 * Adapts a BLE IConnection to a Stream. Writes hand the connection the offset/count segment of the
 * caller's buffer, and incoming data arrives through the connection's DataReceived event. Dispose
 * unhooks that handler and drops the connection; after that, writes are ignored.
 */
using Communication;

namespace Bluetooth
{
    internal partial class DeviceStream : TimeoutStream
    {
        private IConnection _bleConnection;
        private int _readTimeout;
        private int _writeTimeout;

        internal DeviceStream(IConnection bleConnection) : base(true)
        {
            this._bleConnection = bleConnection;
            // The subscription keeps this stream reachable from the connection until Dispose
            // removes it.
            this._bleConnection.DataReceived += this.OnBLEDataReceived;
        }

        public override int ReadTimeout
        {
            get => this._readTimeout;
            set => this._readTimeout = value;
        }

        public override int WriteTimeout
        {
            get => this._writeTimeout;
            set => this._writeTimeout = value;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            this._bleConnection?.Write(CopyDataBufferSegment(buffer, offset, count));
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            var conn = this._bleConnection;
            this._bleConnection = null;
            if (conn != null)
            {
                conn.DataReceived -= this.OnBLEDataReceived;
            }
        }
    }
}
