using WelmeBex.OBD2;

namespace WelmeBex.Utilities.Fuel
{
    /// <summary>
    /// Works out fuel rate from intake pressure using the displacement and volumetric efficiency in
    /// Settings.
    /// </summary>
    class IMAPFuelRateCalculator : MassAirFlowFuelRateCalculator
    {
        static readonly double R;
        static readonly double MolecularMass;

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
    }
}
