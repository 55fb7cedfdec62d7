/*
 * Signals a write failure with a given message.
 */
namespace Obd
{
    public class WriteException : ObdBaseException
    {
        public WriteException(string message) : base(message)
        {
        }
    }
}
