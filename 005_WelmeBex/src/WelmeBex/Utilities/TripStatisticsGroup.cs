/*
 * Collects the trips whose start time falls in one report bucket and turns them into a single
 * averaged TripStatistics, which takes the group's start time as its trip start.
 */
using System;
using System.Collections.Generic;

using WelmeBex.OBD2;

namespace WelmeBex.Utilities
{
    /// <summary>
    /// Represents a list of trip statistics objects grouped in a time frame bucket
    /// </summary>
    public class TripStatisticsGroup : List<TripStatistics>
    {
        /// <summary>
        /// 
        /// </summary>
		/// <param name="timeFrame"></param>
        /// <param name="startTime">The Month + Year for this object</param>
		public TripStatisticsGroup(TimeFrame timeFrame, DateTime startTime)
        {
			// StartTime is the bucket start that GetTripStatistics passes in: midnight for day
			// groups, or a date carrying the query's time of day for month and season groups.
			TimeFrame = timeFrame;
			StartTime = startTime;
        }

        #region Public Properties

		/// <summary>
		/// Gets the TimeFrame for this object.
		/// </summary>
		public TimeFrame TimeFrame
		{
			get;
			private set;
		}

        /// <summary>
        /// 
        /// </summary>
        public DateTime StartTime
        {
            get;
            private set;
        }

        #endregion // Public Properties

        #region Uility Functions

        /// <summary>
        /// Gets a statistics object that holds the average values for this time code group
        /// </summary>
        /// <returns></returns>
        public TripStatistics GetAverageStatistics()
        {
            // An empty group averages over one, so every figure is 0.
            int listCount = Math.Max(Count, 1);
            double distance = 0;
            TimeSpan duration = TimeSpan.Zero;
            double fuelConsumed = 0;
            double maxSpeed = 0;
            double fuelCostPerUnit = 0;
            double maxRpm = 0;
            double idleTime = 0;

            // Add items by value; the top speed is the highest of the group.
            foreach (TripStatistics stats in this)
            {
                distance += stats.Distance;
                duration += stats.Duration;
                fuelConsumed += stats.FuelConsumed;
                maxSpeed = Math.Max(maxSpeed, stats.MaxSpeed);
                fuelCostPerUnit += stats.FuelCostPerUnit;
                maxRpm = Math.Max(maxRpm, stats.MaxRpm);
                idleTime += stats.IdleTime;
            }

            // Convert sums to averages; the average trip starts at the group start and lasts the
            // average duration.
            return new TripStatistics(null, StartTime,
                StartTime + TimeSpan.FromSeconds(duration.TotalSeconds / listCount),
                distance / listCount, maxSpeed, fuelConsumed / listCount, fuelCostPerUnit / listCount)
            {
                MaxRpm = maxRpm,
                IdleTime = idleTime / listCount
            };
        }

        #endregion // Utility Functions
    }
}
