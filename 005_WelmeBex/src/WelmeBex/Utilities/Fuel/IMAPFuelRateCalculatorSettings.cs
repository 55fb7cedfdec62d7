namespace WelmeBex.Utilities.Fuel
{
    public class IMAPFuelRateCalculatorSettings
    {
        public static readonly double DefaultEngineDisplacement ;
        public static readonly double DefaultVolumetricEfficiency ;

        double engineDisplacement;
        double volumetricEfficiency;

        public double EngineDisplacement
        {
            set
            {
                engineDisplacement = value;
            }
        }

        public double VolumetricEfficiency
        {
            set
            {
                volumetricEfficiency = value;
            }
        }

        /// <summary>
        /// Copies only the two values; the defaults are left out.
        /// </summary>
        public void CopyFrom(IMAPFuelRateCalculatorSettings settings)
        {
            this.engineDisplacement = settings.engineDisplacement;
            this.volumetricEfficiency = settings.volumetricEfficiency;
        }
    }
}
