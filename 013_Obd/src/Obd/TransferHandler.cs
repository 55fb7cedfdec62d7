/*
 * Tracks a current name, annotations, record headers, time support and per-address names for a
 * session. The constructor creates new pending and sent command sets and subscribes OnDisconnected
 * to the session's Disconnected event.
 */
using System.Collections.Generic;

namespace Obd
{
    public partial class TransferHandler : HostWrapper
    {
        private string currentName;
        private System.Collections.Generic.List<AnnotationEntry> annotations;
        private System.Collections.Generic.List<RecordHeader> headers;

        private bool timeSupported;
        private System.Collections.Generic.Dictionary<EcuAddress, string> addressNames;

        internal TransferHandler(ChatSession session) : base(session)
        {
            pendingCommands = new ModuleCommands.CommandSet();
            sentCommands = new ModuleCommands.CommandSet();

            session.Disconnected += new System.EventHandler(OnDisconnected);
        }
    }
}
