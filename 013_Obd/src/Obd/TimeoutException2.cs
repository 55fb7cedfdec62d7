/*
 * Signals a timeout, using a fixed message unless one is given.
 */
using Errors;

namespace Obd
{
    public class TimeoutException2 : ObdBaseException
    {
        public TimeoutException2() : this(ErrorCodes.TimeoutMessage)
        {
        }

        public TimeoutException2(string message) : base(message)
        {
        }
    }
}
