/*
 * Exception whose parameterless form takes its message from StringDecoder.
 */
using App.StringDecoding;

namespace Obd
{
    public class ObdException : ObdBaseException
    {
        public ObdException() : base((string)StringDecoder.DecodeObdErrorMessage())
        {
        }

        public ObdException(string message) : base(message)
        {
        }
    }
}
