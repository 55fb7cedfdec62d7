/*
 * Model element for one fuel economy item: the enum's text is its name, its integer value its
 * number, and an IndexedDescriptor its scale.
 */
using Obd;
using Units;

namespace App.Caching
{
  public partial class IndexedItem : ModelElement
  {
    private readonly FuelEconomyItem item;

    internal IndexedItem(FuelEconomyItem item, MeasurementUnit unit, UniqueId uniqueId)
      : base(item.ToString(), (int)item, true, FuelQuality.High, unit, new IndexedDescriptor(item), uniqueId)
    {
      this.item = item;
    }
  }
}
