/*
 * Times a quarter-mile run on top of the delta speed timer. The base timer's ticks advance
 * totalTimeMs and check the 60 speed threshold, while a DistanceCalculator raises distance updates
 * that are converted to miles and checked against five distance marks. Each mark reached is
 * stamped with the current tick time and speed, stored, and announced by event. distanceThresholds
 * must exist before Start runs, because resetting enumerates it without a null check.
 */
using System;
using System.Collections.Generic;
using WelmeBex.OBD2;
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities
{
    public partial class QuarterMileTimer : DeltaSpeedTimer
    {
        /// <summary>
        /// Marks in miles: 60 ft is 60/5280 ≈ 0.0114, 330 ft is 0.0625 and 1000 ft ≈ 0.1894.
        /// </summary>
        public static readonly double SixyFeetinMiles = 60.0 / 5280.0;
        public static readonly double ThreeHundedThirtyFeetInMiles = 330.0 / 5280.0;
        public static readonly double EighthMile = 0.125;
        public static readonly double ThousandFeetInMiles = 1000.0 / 5280.0;
        public static readonly double QuarterMile = 0.25;

        private DistanceCalculator distanceCalculator;
        private System.Collections.Generic.Dictionary<QuarterMileDistance, PerformanceThreshold> distanceThresholds;
        private System.Collections.Generic.List<DistanceResults> distanceResults;
        protected System.Collections.Generic.List<SpeedResults> speedResults;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void initDistanceThresholds()
        {
            distanceThresholds = new Dictionary<QuarterMileDistance, PerformanceThreshold>();
            distanceThresholds[QuarterMileDistance.SixtyFeet] = new PerformanceThreshold(SixyFeetinMiles, false);
            distanceThresholds[QuarterMileDistance.ThreeHundredThirtyFeet] = new PerformanceThreshold(ThreeHundedThirtyFeetInMiles, false);
            distanceThresholds[QuarterMileDistance.OneEigthMile] = new PerformanceThreshold(EighthMile, false);
            distanceThresholds[QuarterMileDistance.ThousandFeet] = new PerformanceThreshold(ThousandFeetInMiles, false);
            // Only the quarter mile is flagged as a termination threshold; the other four just
            // record split times.
            distanceThresholds[QuarterMileDistance.QuarterMile] = new PerformanceThreshold(QuarterMile, true);

            initDistanceResults();

            distanceCalculator = new DistanceCalculator(pidMonitor);
            distanceCalculator.DistanceUpdated += HandleDistanceUpdated;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void initSpeedThresholds()
        {
            speedThresholds = new List<PerformanceThreshold>();
            speedThresholds.Add(new PerformanceThreshold(60.0, true));

            // Start calls this whenever speedThresholds is null or empty, which ResetResults
            // causes by clearing it, so initSpeedResults runs again with each fresh threshold
            // list.
            initSpeedResults();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetTriggerAndResetThresholds()
        {
            base.SetTriggerAndResetThresholds();

            // Replaces the Armed state the base just set, so timing starts on the first tick
            // instead of waiting for speed to exceed the start threshold.
            triggerState = TriggerState.Triggered;

            // Start already holds timerSyncLock when it calls this; Monitor locks are reentrant,
            // so taking it again does not block.
            lock (timerSyncLock)
            {
                foreach (PerformanceThreshold pt in distanceThresholds.Values)
                {
                    pt.Reset();
                }
            }

            //Distance things
            distanceCalculator?.ResetDistance();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ResetResults()
        {
            base.ResetResults();

            // The base constructor calls this before any list exists, hence the null checks.
            if (distanceResults != null)
                distanceResults.Clear();
            if (speedResults != null)
                speedResults.Clear();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose()
        {
            base.Dispose();
            if (distanceCalculator != null)
            {
                distanceCalculator.DistanceUpdated -= HandleDistanceUpdated;
                distanceCalculator.Dispose();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateDistanceThresholds(double distance)
        {
            foreach (KeyValuePair<QuarterMileDistance, PerformanceThreshold> kvp in distanceThresholds)
            {
                // A zero ElapsedMilliseconds marks a pending mark. One update can pass several
                // marks: at 0.07 miles both the 60 ft and 330 ft marks are set with the same time.
                if (kvp.Value.ElapsedMilliseconds == 0 &&
                    distance >= kvp.Value.Threshold)
                {
                    //Set Threshold ElapsedMS
                    kvp.Value.SetReached(totalTimeMs, currentSpeed);

                    //Raise Event
                    QuarterMileDistanceThresholdReachedEventArgs e = new QuarterMileDistanceThresholdReachedEventArgs(
                        totalTimeMs, kvp.Value.Threshold, currentSpeed, kvp.Key);

                    // Passes milliseconds, whereas StoreSpeedResult receives seconds.
                    StoreDistanceResult(kvp.Value.Threshold, kvp.Value.ElapsedMilliseconds);

                    OnDistanceThresholdReached(e);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void StoreSpeedResult(double speed, double elapsedSeconds)
        {
            //Add to the results to be used by race-mates & NHRA
            var results = new SpeedResults();
            // Speed holds the threshold value, not the measured speed: reaching 60 at 5230 ms
            // stores Speed 60 and Time 5.23.
            results.Speed = speed;
            results.Time = elapsedSeconds;
            speedResults.Add(results);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleDistanceUpdated(object sender, DistanceUpdatedEventArgs e)
        {
            // Dividing by MetersPerMile turns the calculator's total into miles to match the
            // threshold values.
            double distance = e.TotalDistance / CoinToolbox.MetersPerMile;
            updateDistanceThresholds(distance);
        }

        public event EventHandler<QuarterMileDistanceThresholdReachedEventArgs> DistanceThresholdReached;
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnDistanceThresholdReached(QuarterMileDistanceThresholdReachedEventArgs e)
        {
            DistanceThresholdReached?.Invoke(this, e);
        }

        public event EventHandler<QuarterMileRunCompletedEventArgs> QuarterMileRunCompleted;
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnQuarterMileRunCompleted(QuarterMileRunCompletedEventArgs e)
        {
            QuarterMileRunCompleted?.Invoke(this, e);
        }
    }
}
