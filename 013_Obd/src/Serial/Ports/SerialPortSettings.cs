/*
 * Names a serial port and baud rate as a DescribedTarget. Both are fixed after construction, and a
 * port given alone uses 38400 baud.
 */
using Communication;

namespace Serial.Ports
{
    public partial class SerialPortSettings : DescribedTarget
    {
        private string _portName;
        private int _baudRate;

        public SerialPortSettings(string portName, int baudRate)
        {
            this.PortName = portName;
            this.BaudRate = baudRate;
        }

        public SerialPortSettings(string portName) : this(portName, DefaultBaudRate)
        {
        }

        /// <summary>
        /// Static, so it is set before any constructor uses it.
        /// </summary>
        private static readonly int DefaultBaudRate = 38400;

        public string PortName
        {
            get { return this._portName; }
            private set { this._portName = value; }
        }

        public int BaudRate
        {
            get { return this._baudRate; }
            private set { this._baudRate = value; }
        }

        internal override string Describe()
        {
            // For example, COM3 at the default rate gives "COM3 (38400)".
            return string.Format("{0} ({1})", this.PortName, this.BaudRate);
        }
    }
}
