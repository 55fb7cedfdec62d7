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

        /// <summary>
        /// Used when no rate is given.
        /// </summary>
        private static readonly int DefaultBaudRate = 38400;
    }
}
