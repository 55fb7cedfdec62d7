using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities.Fuel
{
    /// <summary>
    /// Holds a fixed set of trip meters and routes fuel and distance increments to the one that is
    /// active, rotating through them in order.
    /// </summary>
    public class TripMeterContainer
    {
        // Fields
        private List<TripMeter> tripMeters;
        private int activeTripMeterIndex;

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TripMeterContainer(params TripMeter[] meters)
        {
            // The meters are copied into a new list, so later changes to the caller's array are
            // not seen here.
            this.tripMeters = meters.ToList<TripMeter>();
            this.activeTripMeterIndex = 0;
        }

        // Properties
        public IList<TripMeter> TripMeters
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tripMeters;
            }
        }

        /// <summary>
        /// Throws if the container was built with no meters, since index 0 does not exist in an
        /// empty list.
        /// </summary>
        public TripMeter ActiveTripMeter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tripMeters[this.activeTripMeterIndex];
            }
        }

        /// <summary>
        /// Sets the index without a bounds check; a value outside the list makes ActiveTripMeter
        /// throw on next use.
        /// </summary>
        internal int ActiveTripMeterIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.activeTripMeterIndex;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.activeTripMeterIndex = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddFuelIncrement(double fuel)
        {
            this.ActiveTripMeter.AddFuelIncrement(fuel);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddDistanceIncrement(double distance)
        {
            this.ActiveTripMeter.AddDistanceIncrement(distance);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NextTrip()
        {
            this.ActiveTripMeter.TripState = TripState.Closed;
            // Wraps around to the first meter after the last one, e.g. with 3 meters the index
            // goes 0, 1, 2, 0. With no meters the modulo divides by zero and throws.
            this.activeTripMeterIndex = ++this.activeTripMeterIndex % this.tripMeters.Count<TripMeter>();
            // Order matters: the old meter must be closed before the index moves, or the new one
            // would be closed instead.
            this.ActiveTripMeter.TripState = TripState.Open;
        }
    }
}
