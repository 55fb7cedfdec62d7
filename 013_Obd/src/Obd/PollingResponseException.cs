/*
 * Response exception whose kind is always Polling. The parameterless form takes its message from
 * StringDecoder.
 */
using App.StringDecoding;

namespace Obd
{
    public class PollingResponseException : ResponseException
    {
        internal PollingResponseException() : this((string)StringDecoder.DecodePollingMessage())
        {
        }

        internal PollingResponseException(string message) : base(message, ResponseKind.Polling)
        {
        }
    }
}
