/*
 * Registers six trip metrics with PIDUtils once, when the static constructor runs on first use of
 * the class.
 */
#region Using Directives

using WelmeBex.OBD2;
using WelmeBex.Utilities.Fuel;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

#endregion

namespace WelmeBex.Utilities.TripManagement
{
    public static class TripPIDExtensionMethods
    {
        /// <summary>
        /// Each call pairs a trip PID with a base unit and a resource key. Hard acceleration and
        /// braking use feet per second squared, the two counts use Count, and the two times use
        /// seconds.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        static TripPIDExtensionMethods()
        {
            PIDUtils.CreatebaseMetric(PID.TRIP_HARD_ACCEL, UnitOfMeasure.FeetPerSecondSquared, "Trip_HardAcceleration");
            PIDUtils.CreatebaseMetric(PID.TRIP_HARD_BRAKE, UnitOfMeasure.FeetPerSecondSquared, "Trip_HardBraking");
            PIDUtils.CreatebaseMetric(PID.TRIP_OVER_SPEED_COUNT, UnitOfMeasure.Count, "Trip_OverSpeedCount");
            PIDUtils.CreatebaseMetric(PID.TRIP_OVER_SPEED_TIME, UnitOfMeasure.Seconds, "Trip_OverSpeedTime");
            PIDUtils.CreatebaseMetric(PID.TRIP_IDLING_COUNT, UnitOfMeasure.Count, "Trip_IdlingCount");
            PIDUtils.CreatebaseMetric(PID.TRIP_IDLING_TIME, UnitOfMeasure.Seconds, "Trip_IdlingTime");
        }
    }
}
