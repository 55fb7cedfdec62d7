/*
 * Shared scan values: a decoded default label and the discovery port, 35000.
 */
using App.StringDecoding;

namespace Discovery
{
    public static class ScanDefaults
    {
        public static readonly string DefaultLabel = (string)StringDecoder.ScanDefaultLabel();
        public static readonly int DiscoveryPort = 35000;
    }
}
