/*
 * A SegmentInfo range catalog; GetPageSegments lazily yields six CodedValues, each pairing an
 * offset with a SegmentParser over the range whose hex suffix equals it, for example 160 (0xA0)
 * with RangeA0.
 */
using System.Collections.Generic;

namespace Catalog
{
	internal class SegmentCatalog : CatalogCore.RangeCatalog<ModuleCommands.SegmentInfo>
	{
		public SegmentCatalog()
		{
		}

		internal IEnumerable<CodedValue> GetPageSegments()
		{
			yield return new CodedValue(0, new SegmentParser(this.Range00));
			yield return new CodedValue(32, new SegmentParser(this.Range20));
			yield return new CodedValue(64, new SegmentParser(this.Range40));
			yield return new CodedValue(96, new SegmentParser(this.Range60));
			yield return new CodedValue(128, new SegmentParser(this.Range80));
			yield return new CodedValue(160, new SegmentParser(this.RangeA0));
		}
	}
}
