/*
 * Abstract base that fixes air-fuel ratios to a 0–30 ratio scale; its constructor ends by calling
 * Initialize.
 */
using Units;

namespace App.Caching
{
  public abstract class AirFuelRatio : DerivedValue
  {
    internal AirFuelRatio(string name, int number, UniqueId uniqueId)
      : base(name, number, MeasurementUnit.Ratio, new Scale(new ValueRange(0d, 30d), MeasurementUnit.Ratio), uniqueId)
    {
      Initialize();
    }
  }
}
