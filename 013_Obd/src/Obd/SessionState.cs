/*
 * Holds a session, protocol and address flags, and a group set.
 */
using Protocol;
using Sessions;

namespace Obd
{
    public class SessionState
    {
        private Session _Session;
        private bool _DidConfigureProtocol;
        private bool _UsingAdapterAddresses;
        private readonly GroupSet _Groups = new GroupSet();
    }
}
