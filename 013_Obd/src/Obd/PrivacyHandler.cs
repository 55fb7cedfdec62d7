/*
 * Keeps the session's privacy connection type, enabled and pending flags, response timing and a
 * lock flag.
 */
namespace Obd
{
    public class PrivacyHandler : HostWrapper
    {
        private Adapters.ConnectionType connectionType;

        private bool isEnabled;
        private bool isPending;

        private Adapters.ResponseTiming timing;
        private bool isLocked;

        internal PrivacyHandler(ChatSession session) : base(session) {}
    }
}
