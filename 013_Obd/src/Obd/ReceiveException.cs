/*
 * Signals a receive failure with a given message.
 */
namespace Obd
{
    public class ReceiveException : ObdBaseException
    {
        public ReceiveException(string message) : base(message)
        {
        }
    }
}
