/*
 * Internal protocol error whose detail text comes from StringDecoder.
 */
using App.StringDecoding;

namespace Obd
{
    internal class UnsupportedProtocolException : ProtocolException
    {
        internal UnsupportedProtocolException() : base((string)StringDecoder.DecodeUnsupportedProtocolMessage())
        {
        }
    }
}
