using WelmeBex.OBD2;

namespace WelmeBex.Utilities.Fuel
{
    /// <summary>
    /// Base for the fuel rate methods. Each one turns PID responses into a rate and lists the PIDs
    /// it needs.
    /// </summary>
    abstract class FuelRateCalculator
    {
        UserFuelType fuelType;

        internal abstract CalculatedFuelRate AddPIDResponse(PIDResponse pidResponse);
        internal abstract PID[] RequiredPIDs();

        /// <summary>
        /// The default does nothing; subclasses clear their own cached readings and then call this.
        /// </summary>
        internal virtual void Reset() { }

        internal UserFuelType FuelType
        {
            set
            {
                fuelType = value;
            }
        }
    }
}
