/*
 * Request queue that builds a module command set and nests a store of sent and received packet
 * frames, each keyed by integer.
 */
using System.Collections.Generic;
using Adapters;

namespace Obd
{
    internal partial class RequestQueue
    {
        public RequestQueue()
        {
            _Commands = new ModuleCommands.CommandSet();
        }

        private class PendingRequests
        {
            private Dictionary<int, PacketFrame> _Sent;
            private Dictionary<int, PacketFrame> _Received;
        }
    }
}
