using System;
using System.Diagnostics;

namespace WelmeBex.Utilities
{
    /// <summary>
    /// Throttles work: ShouldRun answers true on the first call and then at most once per
    /// Interval milliseconds.
    /// </summary>
    public class PerformanceTimer
    {
        private readonly Stopwatch _stopwatch = new Stopwatch();

        public PerformanceTimer(int interval)
        {
            Interval = interval;
        }

        public int Interval { get; set; }

        public bool ShouldRun()
        {
            if (_stopwatch.IsRunning && _stopwatch.ElapsedMilliseconds < Interval)
                return false;
            _stopwatch.Restart();
            return true;
        }
    }
}
