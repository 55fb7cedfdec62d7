/*
 * Attaches to a session through its base class and declares no fields.
 */
namespace Obd
{
    public class ReconnectHandler : HostWrapper
    {
        internal ReconnectHandler(ChatSession session) : base(session)
        {
        }
    }
}
