using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities
{
    /// <summary>
    /// One target (a speed or distance) with the time and speed at which it was first reached; a
    /// termination threshold ends the test.
    /// </summary>
    public class PerformanceThreshold
    {
        /// <summary>
        /// This entry 'WasThresholdReached' is used by AccelerationTimer to determine if it is time to stop the test.
        /// If it is a termination threshold and the 'WasThresholdReached' is true, then the test is completed.
        /// </summary>
        public bool WasThesholdReached { get; private set; } = false;
        public long ElapsedMilliseconds { get; private set; } = 0;
        public double Threshold { get; set; }
        public double SpeedAtThreshold { get; private set; } = 0;
        public bool IsTerminationThreshold { get; set; } = false;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PerformanceThreshold()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PerformanceThreshold(double threshold)
        {
            Threshold = threshold;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PerformanceThreshold(double threshold, bool isTerminationThreshold)
        {
            Threshold = threshold;
            IsTerminationThreshold = isTerminationThreshold;
        }

        /// <summary>
        /// Internal so that only the timers record when a threshold is reached.
        /// </summary>
        internal void SetReached(long elapsedMilliseconds, double speedAtThreshold)
        {
            ElapsedMilliseconds = elapsedMilliseconds;
            SpeedAtThreshold = speedAtThreshold;
            WasThesholdReached = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {
            ElapsedMilliseconds = 0;
            WasThesholdReached = false;
            SpeedAtThreshold = 0;
        }
    }
}
