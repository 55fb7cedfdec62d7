/*
 * A list of trip groups tagged with the time frame and date range they cover. All three values are
 * set once by the constructor and are read-only outside the class.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities.TripManagement
{
	public class TripStatisticsCollection : List<TripStatisticsGroup>
	{
		private TimeFrame timeFrameValue;
		public TripStatisticsCollection(TimeFrame timeFrame, DateTime minDate, DateTime maxDate)
		{
			TimeFrame = timeFrame;
			MinDate = minDate;
			MaxDate = maxDate;
		}

		public TimeFrame TimeFrame
		{
			get { return timeFrameValue; }
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			private set { timeFrameValue = value;}
		}

		public DateTime MinDate { get; private set; }

		public DateTime MaxDate { get; private set; }
	}
}
