/*
 * Keeps a channel map and an active flag for the session.
 */
namespace Obd
{
    public class StatusHandler : HostWrapper
    {
        private ChannelMap channels;
        private bool active;

        internal StatusHandler(ChatSession session) : base(session)
        {
        }
    }
}
