/*
 * Holds two gas settings, defaulting to 2.0 and 0.65.
 */
namespace App.Sampling
{
    public class GasParameters
    {
        private double fuelEquivalenceRatio = 2.0;
        private double lambdaPsi = 0.65;
    }
}
