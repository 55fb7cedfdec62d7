/*
 * Keeps gas constants, a readiness flag and one GasParameters instance fixed for this model's
 * lifetime.
 */
namespace App.Sampling
{
    internal class AtmosphereModel : ScaledCursor
    {
        private const double IdealAirInGrams = 20.0;
        private bool isConfigReady;
        private readonly GasParameters configCommon = new GasParameters();

        private static readonly double gramPerMoleIdealGasConstant = 8.314;
        /// <summary>
        /// Molar mass of air in grams per mole.
        /// </summary>
        private static readonly double gramsPerMoleOfAir = 28.97;
    }
}
