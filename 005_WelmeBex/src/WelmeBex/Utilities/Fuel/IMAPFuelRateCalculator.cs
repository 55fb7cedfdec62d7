using WelmeBex.OBD2;

namespace WelmeBex.Utilities.Fuel
{
    /// <summary>
    /// Works out fuel rate from intake pressure using the displacement and volumetric efficiency in
    /// Settings.
    /// </summary>
    class IMAPFuelRateCalculator : MassAirFlowFuelRateCalculator
    {
        /// <summary>
        /// The gas constant in kPa L / (mol K) and the molar mass of air in g/mol.
        /// </summary>
        static readonly double R = 8.314;
        static readonly double MolecularMass = 28.97;

        PIDResponse lastRPM;
        PIDResponse lastIntakeAirTemp;

        IMAPFuelRateCalculatorSettings settings;

        internal IMAPFuelRateCalculatorSettings Settings
        {
            get
            {
                // The settings are created on first access, so callers never get null.
                if (settings == null)
                    settings = new IMAPFuelRateCalculatorSettings();

                return settings;
            }
        }

        internal override void Reset()
        {
            // The last RPM reading is cleared so the next rate does not pair with a reading from
            // before the reset; the last intake air temperature is kept.
            lastRPM = null;
            base.Reset();
        }

        /// <summary>
        /// RPM and intake air temperature are kept; each manifold pressure then gives the air
        /// flow (speed-density: the displacement is filled every second revolution) and from it
        /// the rate.
        /// </summary>
        internal override CalculatedFuelRate AddPIDResponse(PIDResponse pidResponse)
        {
            if (pidResponse.PID.Equals(PID.SAE.EngineRPM))
            {
                lastRPM = pidResponse;
            }
            else if (pidResponse.PID.Equals(PID.SAE.IntakeAirTemperature))
            {
                lastIntakeAirTemp = pidResponse;
            }
            else if (pidResponse.PID.Equals(PID.SAE.IntakeManifoldPressure) && lastRPM != null && lastIntakeAirTemp != null)
            {
                double airFlow = pidResponse.Value * Settings.EngineDisplacement * Settings.VolumetricEfficiency * lastRPM.Value / 120.0
                    * MolecularMass / (R * (lastIntakeAirTemp.Value + 273.15));

                return new CalculatedFuelRate(GallonsPerHourFromAirFlow(airFlow), pidResponse.Time);
            }

            return null;
        }

        internal override PID[] RequiredPIDs()
        {
            return new PID[] { PID.SAE.EngineRPM, PID.SAE.IntakeAirTemperature, PID.SAE.IntakeManifoldPressure };
        }
    }
}
