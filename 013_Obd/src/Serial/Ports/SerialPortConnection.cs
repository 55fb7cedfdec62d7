using System.IO.Ports;
using Communication;
using Events;

namespace Serial.Ports
{
    internal partial class SerialPortConnection : DeviceConnection, IRawDataSource
    {
        private SerialPort _serialPort = new SerialPort();

        public SerialPortConnection(EventSource logger) : base(logger)
        {
            // Removed again in Dispose, before the port is released.
            this._serialPort.ErrorReceived += this.SerialPort_ErrorReceived;
        }

        public override void Dispose()
        {
            var ser = this._serialPort;
            // Cleared first, so a repeated Dispose does nothing.
            this._serialPort = null;
            if (ser != null)
            {
                ser.ErrorReceived -= this.SerialPort_ErrorReceived;
                ser.Dispose();
            }
        }
    }
}
