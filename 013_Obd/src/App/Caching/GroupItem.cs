/*
 * Model element for a group entry, always created with High quality and no command.
 */
using Obd;
using Units;

namespace App.Caching
{
  public partial class GroupItem : ModelElement
  {
    internal GroupItem(string name, int number, bool enabled, MeasurementUnit unit, Scale scale, UniqueId uniqueId)
      : base(name, number, enabled, FuelQuality.High, unit, scale, uniqueId)
    {
    }
  }
}
