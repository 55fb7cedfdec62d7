/*
 * Exception for a bad response, tagged with a kind: unknown, invalid, negative or polling. Without
 * an explicit message, the text comes from StringDecoder.
 */
using App.StringDecoding;

namespace Obd
{
    public class ResponseException : ObdBaseException
    {
        private readonly ResponseKind _Kind;

        internal ResponseException(ResponseKind kind) : base((string)StringDecoder.DecodeResponseMessage())
        {
            _Kind = kind;
        }

        internal ResponseException(string message, ResponseKind kind) : base(message)
        {
            _Kind = kind;
        }

        /// <summary>
        /// The numeric values run from 0 to 3, with Unknown as the default.
        /// </summary>
        internal enum ResponseKind
        {
            Unknown = 0,
            Invalid = 1,
            Negative = 2,
            Polling = 3,
        }
    }
}
