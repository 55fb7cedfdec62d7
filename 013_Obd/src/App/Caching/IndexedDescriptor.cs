/*
 * Scale with a null value range that remembers its fuel economy item.
 */
namespace App.Caching
{
  public class IndexedDescriptor : Scale
  {
    private readonly FuelEconomyItem item;

    public IndexedDescriptor(FuelEconomyItem item) : base((ValueRange)null)
    {
      this.item = item;
    }
  }
}
