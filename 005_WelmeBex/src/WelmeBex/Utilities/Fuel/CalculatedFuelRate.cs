using System;

namespace WelmeBex.Utilities.Fuel
{
    public partial class CalculatedFuelRate
    {
        double fuelRate;

        /// <summary>
        /// The rate is stored exactly as given; this class does no checks or unit conversion.
        /// </summary>
        public CalculatedFuelRate(double fuelRate, DateTime time)
        {
            this.QueryTime = time;
            this.fuelRate = fuelRate;
        }

        public double FuelRate
        {
            get { return fuelRate; }
        }

        /// <summary>
        /// The time of the response the rate was worked out from.
        /// </summary>
        public DateTime QueryTime { get; private set; }
    }
}
