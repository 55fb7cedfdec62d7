/*
 * Signals that automatic detection was canceled, using a fixed resource message.
 */
namespace Obd
{
    public class AutoDetectCanceledException : ObdBaseException
    {
        public AutoDetectCanceledException() : base(WelmeBex.Resources.General.Strings.AutoDetectionCanceledMessage)
        {
        }
    }
}
