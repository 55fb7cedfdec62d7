/*
 * Reports a missing connection, with either a given message or a fixed resource message.
 */
namespace Obd
{
    public class NotConnectedException : ObdBaseException
    {
        public NotConnectedException(string message) : base(message)
        {
        }

        public NotConnectedException() : base(WelmeBex.Resources.General.Strings.NotConnectedMessage)
        {
        }
    }
}
