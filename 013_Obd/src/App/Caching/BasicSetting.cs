/*
 * Model element built from a command, quality, unit and scale; the third int argument is accepted
 * but never stored.
 */
using Commands;
using Obd;
using Units;

namespace App.Caching
{
  public partial class BasicSetting : ModelElement
  {
    internal BasicSetting(string name, int number, int unused, bool enabled, RecordSizeBase command, FuelQuality quality, MeasurementUnit unit, Scale scale, UniqueId uniqueId)
      : base(name, number, enabled, command, quality, unit, scale, uniqueId)
    {
    }
  }
}
