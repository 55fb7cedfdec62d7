using WelmeBex.OBD2;
namespace WelmeBex.Utilities.Fuel
{
    /// <summary>
    /// Takes the rate the engine reports itself (mode 01 PID 5E, liters per hour).
    /// </summary>
    partial class DirectFuelRateCalculator : FuelRateCalculator
    {
        internal override CalculatedFuelRate AddPIDResponse(PIDResponse pidResponse)
        {
            if (!pidResponse.PID.Equals(PID.SAE.EngineFuelRate))
                return null;

            return new CalculatedFuelRate(pidResponse.Value * UnitConverter.GallonsPerLiter, pidResponse.Time);
        }

        internal override PID[] RequiredPIDs()
        {
            return new PID[] { PID.SAE.EngineFuelRate };
        }
    }
}
