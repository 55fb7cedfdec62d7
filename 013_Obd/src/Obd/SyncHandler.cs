/*
 * Binds synchronization handling to a session and declares no fields.
 */
namespace Obd
{
    public class SyncHandler : HostWrapper
    {
        internal SyncHandler(ChatSession session) : base(session)
        {
        }
    }
}
