using WelmeBex.OBD2;

namespace WelmeBex.Utilities.Fuel
{
    partial class MassAirFlowFuelRateCalculator : FuelRateCalculator
    {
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
    }
}
