/*
 * A public, otherwise empty subclass fixing the range catalog element to MonitorId.
 */
using Obd;

namespace Catalog
{
	public class EnumeratorFor_ReadingItem : CatalogCore.RangeCatalog<MonitorId>
	{
		public EnumeratorFor_ReadingItem()
		{
		}
	}
}
