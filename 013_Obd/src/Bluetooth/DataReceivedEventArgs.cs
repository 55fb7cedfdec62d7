/*
 * Carries received bytes to event handlers; the array reference is stored as given.
 */
using System;

namespace Bluetooth
{
    public class DataReceivedEventArgs : EventArgs
    {
        private readonly byte[] _data;

        public DataReceivedEventArgs(byte[] data)
        {
            this._data = data;
        }
    }
}
