using WelmeBex.OBD2;

namespace WelmeBex.Utilities.Fuel
{
    /// <summary>
    /// Base for the fuel rate methods. Each one turns PID responses into a rate and lists the PIDs
    /// it needs.
    /// </summary>
    abstract class FuelRateCalculator
    {
        /// <summary>
        /// Diesel's density in grams per liter; every other fuel counts as gasoline.
        /// </summary>
        const double DieselDensity = 832.0;

        FuelType fuelType = FuelType.Gasoline;

        internal abstract CalculatedFuelRate AddPIDResponse(PIDResponse pidResponse);
        internal abstract PID[] RequiredPIDs();

        /// <summary>
        /// The default does nothing; subclasses clear their own cached readings and then call this.
        /// </summary>
        internal virtual void Reset() { }

        internal FuelType FuelType
        {
            get
            {
                return fuelType;
            }
            set
            {
                fuelType = value;
            }
        }

        /// <summary>
        /// Grams per liter of the fuel burned.
        /// </summary>
        protected double FuelDensity
        {
            get { return fuelType == FuelType.Diesel ? DieselDensity : CustomPIDs.GasolineDensity; }
        }
    }
}
