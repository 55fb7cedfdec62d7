using System;

namespace WelmeBex.Utilities.Fuel
{
    /// <summary>
    /// A trip meter tracking fuel efficiency, distance, and economy
    /// </summary>
    public class TripMeter
    {
        /// <summary>
        /// Values live behind delegates, so a meter reads and writes totals held elsewhere, such as
        /// a vehicle's saved state or the calculator's fields.
        /// </summary>
        Func<double> distanceGetter;
        Action<double> distanceSetter;

        Func<double> fuelGetter;
        Action<double> fuelSetter;

        public TripMeter(Func<double> distanceGetter, Action<double> distanceSetter,
                         Func<double> fuelGetter, Action<double> fuelSetter)
        {
            this.distanceGetter = distanceGetter;
            this.distanceSetter = distanceSetter;

            this.fuelGetter = fuelGetter;
            this.fuelSetter = fuelSetter;
        }

        /// <summary>
        /// Open while the meter is the one counting; NextTrip closes it.
        /// </summary>
        public TripState TripState { get; set; }

        public double TotalDistance
        {
            get { return distanceGetter(); }
            set { distanceSetter(value); }
        }

        public double TotalFuel
        {
            get { return fuelGetter(); }
            set { fuelSetter(value); }
        }

        public double TripFuelEfficiency
        {
            // Zero fuel gives 0 rather than dividing by zero. For example, 300 distance over 10
            // fuel gives 30.
            get { if (fuelGetter() == 0) return 0; else return distanceGetter() / fuelGetter(); }
        }

        public void AddDistanceIncrement(double distance)
        {
            // Distance is not checked, so a negative increment lowers the total.
            distanceSetter(distanceGetter() + distance);
        }

        public void AddFuelIncrement(double fuel)
        {
            // Zero and negative fuel increments are ignored.
            if (fuel > 0)
                fuelSetter(fuelGetter() + fuel);
        }

        /// <summary>
        /// Used for when the engine is turned off
        /// </summary>
        public void Reset()
        {
            // Both totals go back to zero, through the delegates to wherever they are held.
            distanceSetter(0);
            fuelSetter(0);
        }
    }
}
