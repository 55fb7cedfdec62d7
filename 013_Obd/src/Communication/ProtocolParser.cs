/*
 * Base for parsers that gather incoming bytes in PendingBytes until the subclass's
 * DetectCommandCompletion reports a command complete.
 */
using System.Collections.Generic;

namespace Communication
{
    internal abstract class ProtocolParser : IDeviceProbe
    {
        private const int EXPECTED_MAX_LENGTH = 48;
        private const int MAX_CARRIAGE = 16384 /*0x4000*/;

        protected readonly List<byte> PendingBytes = new List<byte>(capacity: 48);

        protected abstract bool DetectCommandCompletion(byte input);

        protected ProtocolParser()
        {
        }
    }
}
