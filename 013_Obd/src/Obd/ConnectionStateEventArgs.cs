/*
 * Event data that names a connection type; only code inside this assembly can create it.
 */
using System;
using Adapters;

namespace Obd
{
    public class ConnectionStateEventArgs : EventArgs
    {
        private readonly ConnectionType _ConnectionType;

        internal ConnectionStateEventArgs(ConnectionType connectionType)
        {
            _ConnectionType = connectionType;
        }
    }
}
