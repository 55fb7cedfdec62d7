using System;

namespace WelmeBex.Utilities
{
    /// <summary>
    /// Reports how fast PIDs are being read, both current and averaged.
    /// </summary>
    public class PIDMonitorTimingEventArgs : EventArgs
    {
        public PIDMonitorTimingEventArgs(TimeSpan timeSpan, double pidsPerSecond, double averagePidsPerSecond)
        {
        }
    }
}
