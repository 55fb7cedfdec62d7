/*
 * Keeps a binding and hooks OnDisconnected into the session's Disconnected event.
 */
namespace Obd
{
    public partial class HistoryHandler : HostWrapper
    {
        private Binding binding;
        internal HistoryHandler(ChatSession session) : base(session)
        {
            session.Disconnected += new System.EventHandler(OnDisconnected);
        }
    }
}
