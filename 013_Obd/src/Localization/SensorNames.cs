/*
 * Compile-time string keys naming the air-flow and manifold-pressure sensors.
 */
namespace Localization
{
    public static class SensorNames
    {
        public const string MassAirFlowRateKey = "MassAirFlowRate";
        public const string IntakeManifoldPressureKey = "IntakeManifoldPressure";
    }
}
