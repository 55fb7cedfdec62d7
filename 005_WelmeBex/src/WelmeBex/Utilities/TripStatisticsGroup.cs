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
            int listCount = Count;
            // This object first accumulates the sums and then holds the averages.
            TripStatistics res = new TripStatistics(null, null, null, true);

            // Add items by value
            foreach (TripStatistics stats in this)
            {
                res.DistanceTraveled += stats.DistanceTraveled;
                res.Duration += stats.Duration;
                res.FuelUsed = Math.Max(res.FuelUsed, stats.FuelUsed);
                res.TotalHarshAccelerations += stats.TotalHarshAccelerations;
                res.TotalHarshBrakings += stats.TotalHarshBrakings;
                res.TotalMisfires += stats.TotalMisfires;
                res.TotalSpeedingEvents += stats.TotalSpeedingEvents;
            }


            // Convert remainders to averages
            res.StartTime = StartTime;
            // Set before Duration is divided below, so EndTime is the group start plus the total
            // duration of the trips, not the average.
            res.EndTime = res.StartTime + res.Duration;
			res.DistanceTraveled.Value = res.DistanceTraveled.Value / listCount;
			res.Duration = TimeSpan.FromSeconds(res.Duration.TotalSeconds / listCount);
			res.FuelUsed.Value = res.FuelUsed.Value / listCount;
            // Adding 0.5 before the cast rounds halves up: 5 harsh accelerations over 2 trips
            // gives 2.5 + 0.5 = 3.0, stored as 3.
            res.TotalHarshAccelerations = (UInt32)((double)res.TotalHarshAccelerations / (double)listCount + 0.5);
            res.TotalHarshBrakings = (UInt32)((double)res.TotalHarshBrakings / (double)listCount + 0.5);
            res.TotalMisfires = (UInt32)((double)res.TotalMisfires / (double)listCount + 0.5);
            res.TotalSpeedingEvents = (UInt32)((double)res.TotalSpeedingEvents / (double)listCount + 0.5);

            // Return the result
            return res;
        }

        #endregion // Utility Functions
    }
}
