using System;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;
using Adapters;
using Communication;
using Events;
using WelmeBex.Resources.General;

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

        internal override bool IsConnected
        {
            get { return this._serialPort != null && this._serialPort.IsOpen; }
        }

        internal override int ReadTimeout
        {
            get { return this._serialPort.ReadTimeout; }
        }

        internal override int WriteTimeout
        {
            get { return this._serialPort.WriteTimeout; }
        }

        /// <summary>
        /// Takes the port name and rate of a SerialPortSettings target. An open port is closed
        /// first, because the name of an open port cannot change.
        /// </summary>
        internal override void PrepareTarget(DescribedTarget target)
        {
            var settings = (SerialPortSettings)target;
            this.CompleteScan();
            this._serialPort.PortName = settings.PortName;
            this._serialPort.BaudRate = settings.BaudRate;
        }

        protected override Task ActionSendAsync(CancellationToken cancelActionToken)
        {
            cancelActionToken.ThrowIfCancellationRequested();
            this._serialPort.Open();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Both directions share the port's one stream.
        /// </summary>
        internal override Stream GetReadStream()
        {
            return this._serialPort.BaseStream;
        }

        internal override Stream GetWriteStream()
        {
            return this._serialPort.BaseStream;
        }

        /// <summary>
        /// Nothing to set up: the port object is made with the connection.
        /// </summary>
        internal override void SetInstance()
        {
        }

        /// <summary>
        /// The port has its own stream and takes none from outside.
        /// </summary>
        internal override bool TryUseStream(Stream stream)
        {
            return false;
        }

        internal override void SetTimeouts(int readTimeoutInMilliseconds, int writeTimeoutInMilliseconds)
        {
            this._serialPort.ReadTimeout = readTimeoutInMilliseconds;
            this._serialPort.WriteTimeout = writeTimeoutInMilliseconds;
        }

        /// <summary>
        /// Closes the port if it is open; the connection can be prepared and opened again.
        /// </summary>
        internal override void CompleteScan()
        {
            if (this.IsConnected)
            {
                this._serialPort.Close();
            }
        }

        /// <summary>
        /// Returns the bytes waiting in the receive buffer, or none, without blocking.
        /// </summary>
        public byte[] ReadBytes()
        {
            int count = this._serialPort.BytesToRead;
            if (count == 0)
            {
                return new byte[0];
            }
            byte[] buffer = new byte[count];
            count = this._serialPort.Read(buffer, 0, count);
            Array.Resize(ref buffer, count);
            return buffer;
        }

        private void SerialPort_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            this.Context.Log("Serial port error: " + e.EventType, SessionLogging.LogLevel.Debug);
        }

        /// <summary>
        /// Opens each serial port of the machine in turn at the default rate and returns the
        /// settings of the first one that opens and that the caller chooses to keep, or null. The
        /// port is closed again either way.
        /// </summary>
        internal SerialPortSettings Scan(StatusMessageHandler log, Func<bool> ShouldStop, CancellationToken cancellation)
        {
            SerialPortSettings device = null;
            foreach (string portName in SerialPort.GetPortNames())
            {
                cancellation.ThrowIfCancellationRequested();
                var candidate = new SerialPortSettings(portName);
                try
                {
                    log(Strings.CheckingText + " " + candidate.Describe(), false);
                    this.PrepareTarget(candidate);
                    this.ConnectAsync().GetAwaiter().GetResult();
                    if (this.IsConnected && ShouldStop())
                    {
                        log(Strings.DeviceFoundText + Environment.NewLine, false);
                        device = candidate;
                        break;
                    }
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
            this.CompleteScan();
            return device;
        }
    }
}
