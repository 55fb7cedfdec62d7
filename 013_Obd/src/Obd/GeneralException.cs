/*
 * A general exception with an optional message.
 */
namespace Obd
{
    public class GeneralException : ObdBaseException
    {
        public GeneralException()
        {
        }

        public GeneralException(string message) : base(message)
        {
        }
    }
}
