/*
 * Signals a parse failure with a given message.
 */
namespace Obd
{
    public class ParseException : ObdBaseException
    {
        public ParseException(string message) : base(message)
        {
        }
    }
}
