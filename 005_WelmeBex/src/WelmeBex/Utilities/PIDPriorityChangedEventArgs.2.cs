using System;
using WelmeBex.OBD2;

namespace WelmeBex.Utilities
{
    /// <summary>
    /// Raised when a PID's polling priority changes.
    /// </summary>
    public class PIDPriorityChangedEventArgs : EventArgs
    {
        public PIDPriorityChangedEventArgs(PID pid, uint priority)
        {
        }
    }
}
