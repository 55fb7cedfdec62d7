/*
 * An empty subclass fixing the range catalog's element type to int.
 */
namespace Catalog
{
	internal class EnumeratorFor_Int : CatalogCore.RangeCatalog<int>
	{
		public EnumeratorFor_Int()
		{
		}
	}
}
