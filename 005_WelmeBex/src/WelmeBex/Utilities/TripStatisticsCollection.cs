/*
 * Holds the day, month or season groups produced by one trip statistics query, in time order, with
 * the time frame and overall date range that produced them. It adds nothing to List beyond these
 * three values, which are fixed at construction.
 */
using System;
using System.Collections.Generic;

namespace WelmeBex.Utilities
{
    /// <summary>
    /// A collection of TripStatisticsGroup objects
    /// </summary>
    public class TripStatisticsCollection : List<TripStatisticsGroup>
    {
        /// <summary>
        /// Construct the object
        /// </summary>
        /// <param name="timeFrame">The length of time covered in each item in this collection</param>
        /// <param name="minDate">The minimum date of this collection</param>
        /// <param name="maxDate">The maximum date of this collection</param>
        public TripStatisticsCollection(TimeFrame timeFrame, DateTime minDate, DateTime maxDate)
        {
            // MinDate and MaxDate keep the time of day of the query, and the start of the last
            // group can equal MaxDate.
            TimeFrame = timeFrame;
            MinDate = minDate;
            MaxDate = maxDate;
        }

        #region Public Properties

        /// <summary>
        /// Gets the time frame for this collection
        /// </summary>
        public TimeFrame TimeFrame
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the minimum date for this collection
        /// </summary>
        public DateTime MinDate
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the maximum date for this collection
        /// </summary>
        public DateTime MaxDate
        {
            get;
            private set;
        }

        #endregion // Public Properties

    }
}
