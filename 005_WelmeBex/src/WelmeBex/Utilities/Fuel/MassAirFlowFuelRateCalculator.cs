using WelmeBex.OBD2;

namespace WelmeBex.Utilities.Fuel
{
    /// <summary>
    /// Works out the fuel rate (gallons per hour) from the air the engine takes in (mode 01 PID
    /// 10, grams per second) at the air to fuel ratio RICH.
    /// </summary>
    partial class MassAirFlowFuelRateCalculator : FuelRateCalculator
    {
        const double RICH = CustomPIDs.GasolineAirFuelRatio;

        #region Variables
        protected double lastEngineLoadValue;

        protected double lambdaCommanded;
        #endregion

        /// <summary>
        /// Always returns the RICH constant; the commanded lambda field is not used here.
        /// </summary>
        private double AirtoFuelRatio
        {
            get
            {
                return RICH;
            }
        }

        internal override void Reset()
        {
            base.Reset();
        }

        internal override CalculatedFuelRate AddPIDResponse(PIDResponse pidResponse)
        {
            if (!pidResponse.PID.Equals(PID.SAE.MassAirFlow))
                return null;

            return new CalculatedFuelRate(GallonsPerHourFromAirFlow(pidResponse.Value), pidResponse.Time);
        }

        internal override PID[] RequiredPIDs()
        {
            return new PID[] { PID.SAE.MassAirFlow };
        }

        /// <summary>
        /// Gallons of fuel per hour burned with the given air flow in grams per second.
        /// </summary>
        protected double GallonsPerHourFromAirFlow(double gramsOfAirPerSecond)
        {
            return gramsOfAirPerSecond / AirtoFuelRatio / FuelDensity * 3600.0 * UnitConverter.GallonsPerLiter;
        }
    }
}
