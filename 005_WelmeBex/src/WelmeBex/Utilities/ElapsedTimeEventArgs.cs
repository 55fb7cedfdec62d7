/*
 * Event data types for timed runs, built as a chain of subclasses that each add read-only values
 * fixed at construction. ElapsedTimeEventArgs turns a millisecond count into seconds. Each timed
 * subclass passes its count up through the base constructors to it.
 * PerformanceTimerStatusEventArgs stands apart and carries only a status.
 */
using System;
using System.Collections.Generic;

namespace WelmeBex.Utilities
{
    public class ElapsedTimeEventArgs : EventArgs
    {
        public double ElapsedSeconds { get; private set; }

        public ElapsedTimeEventArgs(long elapsedMilliseconds)
        {
            // Dividing by 1000.0 rather than 1000 keeps the fraction: 1500 ms becomes 1.5 s, not
            // 1.
            ElapsedSeconds = elapsedMilliseconds / 1000.0;
        }
    }

    public class PerformanceTimerStatusEventArgs : EventArgs
    {
        public PerformanceTimerStatus Status { get; private set; }

        public PerformanceTimerStatusEventArgs(PerformanceTimerStatus status)
        {
            Status = status;
        }
    }

    public class RunCompletedEventArgs : ElapsedTimeEventArgs
    {
        public bool WasRunCompletedSuccessfully { get; private set; }

        public RunCompletedEventArgs(long elapsedMilliseconds, bool wasRunCompletedSuccessfully)
            : base(elapsedMilliseconds)
        {
            WasRunCompletedSuccessfully = wasRunCompletedSuccessfully;
        }
    }

    /// <summary>
    /// The threshold and the speed at that threshold are stored beside the elapsed time held by the
    /// base.
    /// </summary>
    public class ThresholdReachedEventArgs : ElapsedTimeEventArgs
    {
        public double Threshold { get; private set; }
        public double SpeedAtThreshold { get; private set; }

        public ThresholdReachedEventArgs(long elapsedMilliseconds, double threshold, double speedAtThreshold)
            : base(elapsedMilliseconds)
        {
            Threshold = threshold;
            SpeedAtThreshold = speedAtThreshold;
        }
    }

    /// <summary>
    /// The two result lists are stored as references, so later changes to those lists show through
    /// these properties.
    /// </summary>
    public class QuarterMileRunCompletedEventArgs : RunCompletedEventArgs
    {
        public List<DistanceResults> DistanceResults { get; private set; }
        public List<SpeedResults> SpeedResults { get; private set; }

        public QuarterMileRunCompletedEventArgs(long elapsedMilliseconds, bool wasRunCompletedSuccessfully, List<DistanceResults> distanceResults, List<SpeedResults> speedResults)
            : base(elapsedMilliseconds, wasRunCompletedSuccessfully)
        {
            DistanceResults = distanceResults;
            SpeedResults = speedResults;
        }
    }

    /// <summary>
    /// Adds the named quarter-mile distance to the numeric threshold and speed held by the base.
    /// </summary>
    public class QuarterMileDistanceThresholdReachedEventArgs : ThresholdReachedEventArgs
    {
        public QuarterMileDistance DistanceThreshold { get; private set; }

        public QuarterMileDistanceThresholdReachedEventArgs(long elapsedMilliseconds, double threshold, double speedAtThreshold, QuarterMileDistance distanceThreshold)
            : base(elapsedMilliseconds, threshold, speedAtThreshold)
        {
            DistanceThreshold = distanceThreshold;
        }
    }
}
