/*
 * An empty subclass that fixes the range catalog element to SignalGroup.
 */
using Obd;

namespace Catalog
{
	internal class EnumeratorFor_ValueItem : CatalogCore.RangeCatalog<SignalGroup>
	{
		public EnumeratorFor_ValueItem()
		{
		}
	}
}
