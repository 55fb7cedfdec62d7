/*
 * A list of trips for one period that records its time frame and start time. The second
 * constructor chains to the first to set both values, then appends the given trips in order with
 * AddRange.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities.TripManagement
{
	public class TripStatisticsGroup : List<Trip>
	{
		public TripStatisticsGroup(TimeFrame timeFrame, DateTime startTime)
		{
			TimeFrame = timeFrame;
			StartTime = startTime;
		}

		public TripStatisticsGroup(TimeFrame timeFrame, DateTime startTime, IEnumerable<Trip> tripStats)
			: this(timeFrame, startTime)
		{
			AddRange(tripStats);
		}

		public TimeFrame TimeFrame
		{
			get { return timeFrameValue; }
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			private set { timeFrameValue = value;}
		}
		private TimeFrame timeFrameValue;

		public DateTime StartTime { get; private set; }
	}
}
