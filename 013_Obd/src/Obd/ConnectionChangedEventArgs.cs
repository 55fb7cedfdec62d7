/*
 * Event data that tells whether a connection is now up and whether the change was expected.
 */
using System;

namespace Obd
{
    public class ConnectionChangedEventArgs : EventArgs
    {
        private readonly bool _IsConnected;
        private readonly bool _IsExpected;

        public ConnectionChangedEventArgs(bool isConnected, bool isExpected)
        {
            _IsConnected = isConnected;
            _IsExpected = isExpected;
        }
    }
}
