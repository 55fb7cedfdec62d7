/*
 * Root of every exception type in this namespace, exposing the three usual Exception constructors.
 */
using System;

namespace Obd
{
    public class ObdBaseException : Exception
    {
        public ObdBaseException()
        {
        }

        public ObdBaseException(string message) : base(message)
        {
        }

        public ObdBaseException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
