/*
 * Keeps running statistics for one PID. Each sample passed to AddSample goes to both a running
 * mean and a running min/max tracker, so both trackers see the same samples. The public
 * constructor creates fresh trackers, while the internal one takes existing trackers as given.
 */
using WelmeBex.OBD2;

namespace WelmeBex.Utilities
{
    public class PIDStatistics
    {
        public PID PID { get; private set; }
        public RunningMean RunningMean { get; private set; }
        public RunningMinMax RunningMinMax { get; private set; }
        public PIDStatistics(PID pid)
        {
            PID = pid;
            # pragma warning disable S3218
            RunningMean = new RunningMean();
            # pragma warning restore S3218
            # pragma warning disable S3218
            RunningMinMax = new RunningMinMax();
            # pragma warning restore S3218
        }
        internal PIDStatistics(PID pid, RunningMean mean, RunningMinMax max)
        {
            PID = pid;
            RunningMean = mean;
            RunningMinMax = max;
        }
        public void AddSample(double valueMetric)
        {
            RunningMean.AddSample(valueMetric);
            RunningMinMax.AddSample(valueMetric);
        }
    }
}
