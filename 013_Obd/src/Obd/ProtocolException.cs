/*
 * Internal protocol error with a fixed message that keeps a separate detail string.
 */
using Errors;

namespace Obd
{
    internal class ProtocolException : ObdBaseException
    {
        private readonly string _Detail;

        internal ProtocolException(string detail) : base(ErrorCodes.ProtocolErrorMessage)
        {
            _Detail = detail;
        }
    }
}
