/*
 * Reading that passes time and value to its base and also keeps the air-fuel ratio it was
 * constructed with.
 */
using WelmeBex.OBD2;
using WelmeBex.OBD2.Definitions;
using System;

namespace Meteorology
{
	public class TimedReading : Reading
	{
		private readonly double airFuelRatio;

		public TimedReading(DateTime time, double value, double AFR) : base(time, value)
		{
			airFuelRatio = AFR;
		}
	}
}
