/*
 * Signals that connecting was canceled, using a fixed resource message.
 */
namespace Obd
{
    public class ConnectCanceledException : ObdBaseException
    {
        public ConnectCanceledException() : base(WelmeBex.Resources.General.Strings.ConnectingCanceledMessage)
        {
        }
    }
}
