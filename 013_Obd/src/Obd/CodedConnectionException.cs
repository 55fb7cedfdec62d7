/*
 * Adds a connection type and an error kind to a coded exception. When no error kind is given, it
 * defaults to Unknown. Both constructors store the same pair of values; one of them also keeps an
 * inner exception.
 */
using System;
using Adapters;

namespace Obd
{
    public class CodedConnectionException : CodedException
    {
        private readonly ConnectionType _ConnectionType;
        private readonly ConnectionError _Error;

        public CodedConnectionException(string message, string code, ConnectionType connectionType, ConnectionError error = ConnectionError.Unknown)
            : base(message, code)
        {
            _ConnectionType = connectionType;
            _Error = error;
        }

        /// <summary>
        /// The inner exception comes before the optional error argument, because optional
        /// parameters must come last.
        /// </summary>
        public CodedConnectionException(string message, string code, ConnectionType connectionType, Exception innerException, ConnectionError error = ConnectionError.Unknown)
            : base(message, code, innerException)
        {
            _ConnectionType = connectionType;
            _Error = error;
        }
    }
}
