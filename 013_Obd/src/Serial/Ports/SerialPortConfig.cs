/*
 * Holds a format string, an add-space flag and a byte index. Empty is a shared instance with an
 * empty format, false and zero, and ToString returns DisplayText.
 */
using System;

namespace Serial.Ports
{
    public partial class SerialPortConfig
    {
        public static readonly SerialPortConfig Empty = new SerialPortConfig(String.Empty, false, 0);

        private readonly string formatString;
        private readonly bool addSpace;
        private readonly byte stringIndex;

        internal SerialPortConfig(string format, bool add, byte index)
        {
            this.formatString = format;
            this.addSpace = add;
            this.stringIndex = index;
        }

        public override string ToString()
        {
            return this.DisplayText;
        }
    }
}
