/*
 * Holds one time interval, fixed when the object is constructed.
 */
#region Using Directives

using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

#endregion

namespace WelmeBex.Utilities.TripManagement
{
    internal class IntervalDifferenceCalculator
    {
        private TimeSpan desiredTimeInterval;
        [MethodImpl (MethodImplOptions.NoInlining)]
        internal IntervalDifferenceCalculator(TimeSpan desiredTimeInterval)
        {
            DesiredTimeInterval = desiredTimeInterval;
        }

        internal TimeSpan DesiredTimeInterval
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return desiredTimeInterval;
            }
            // The setter is private, so only the constructor assigns the interval. It cannot
            // change afterwards.
            [MethodImpl (MethodImplOptions.NoInlining)] private set
            {
                desiredTimeInterval = value;
            }
        }
    }
}
