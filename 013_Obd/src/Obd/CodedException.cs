/*
 * Serves as the base for exceptions that carry a string code beside the message, with or without
 * an inner exception.
 */
using System;

namespace Obd
{
    public class CodedException : ObdBaseException
    {
        private readonly string _Code;

        public CodedException(string message, string code, Exception innerException) : base(message, innerException)
        {
            _Code = code;
        }

        public CodedException(string message, string code) : base(message)
        {
            _Code = code;
        }
    }
}
