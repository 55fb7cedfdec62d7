/*
 * Keeps a reference to the one catalog item passed in at construction.
 */
namespace Selection
{
  internal class ItemWrapper
  {
    private readonly App.Telemetry.CatalogItem item;

    internal ItemWrapper(App.Telemetry.CatalogItem item)
    {
      this.item = item;
    }
  }
}
