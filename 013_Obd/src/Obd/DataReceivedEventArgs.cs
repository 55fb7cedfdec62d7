/*
 * Event data about received data: whether any data arrived and whether it is complete. It also
 * carries a handled flag, which is the only field that can change after construction.
 */
using System;

namespace Obd
{
    public partial class DataReceivedEventArgs : EventArgs
    {
        private readonly bool _HasData;
        private readonly bool _IsComplete;
        private bool _Handled;

        /// <summary>
        /// The two-argument form starts with handled set to false.
        /// </summary>
        public DataReceivedEventArgs(bool hasData, bool isComplete) : this(hasData, isComplete, false)
        {
        }

        public DataReceivedEventArgs(bool hasData, bool isComplete, bool handled)
        {
            _HasData = hasData;
            _IsComplete = isComplete;
            _Handled = handled;
        }
    }
}
