/*
 * Model element for a single scalar reading, created with High quality and no command.
 */
using Units;

namespace App.Caching
{
  public partial class ScalarItem : ModelElement
  {
    internal ScalarItem(string name, int number, MeasurementUnit unit, Scale scale, UniqueId uniqueId)
      : base(name, number, true, Obd.FuelQuality.High, unit, scale, uniqueId)
    {
    }
  }
}
