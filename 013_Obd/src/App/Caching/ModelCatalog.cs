/*
 * Holds one slot for each of twelve derived values, from air density to hybrid battery power; the
 * internal constructor lets ModelElement create it lazily.
 */
namespace App.Caching
{
  public class ModelCatalog
  {
    private AirDensity airDensity;
    private AirFlow airFlow;
    private BoostPressure boostPressure;
    private Acceleration acceleration;
    private AccelerationAverage accelerationAverage;
    private EnginePower enginePower;
    private FuelConsumption fuelConsumption;
    private AirFuelCommanded airFuelCommanded;
    private AirFuelActual airFuelActual;
    private FuelRemaining fuelRemaining;
    private DistanceToEmpty distanceToEmpty;
    private HybridEvBatteryPowerItem hybridEvBatteryPower;

    internal ModelCatalog()
    {
    }
  }
}
