/*
 * Catalogs ModelElement ranges and offers a shared Instance built once by the static constructor.
 * Both GetParameterEntries methods lazily pair each SupportedPids element id with a RecordParser
 * over the Range that has the same suffix. GetPayloadSlots is static and yields fixed numbers
 * only. Nothing is built until a caller enumerates, and each enumeration creates new parsers.
 */
using System.Collections.Generic;
using App.Caching;

namespace Catalog
{
	public partial class ParameterCatalog : CatalogCore.RangeCatalog<ModelElement>
	{
		public ParameterCatalog()
		{
		}

		/// <summary>
		/// The runtime runs this once, before the first static member access or instance creation,
		/// so Instance is set whenever it is read; the public constructor still allows other
		/// instances.
		/// </summary>
		static ParameterCatalog()
		{
			Instance = new ParameterCatalog();
		}

		/// <summary>
		/// Yields seven holders, in order from 00 through C0.
		/// </summary>
		internal IEnumerable<DescriptorHolder> GetParameterEntries()
		{
			yield return new DescriptorHolder(ModelElement.ElementId.SupportedPids00, new RecordParser(this.Range00));
			yield return new DescriptorHolder(ModelElement.ElementId.SupportedPids20, new RecordParser(this.Range20));
			yield return new DescriptorHolder(ModelElement.ElementId.SupportedPids40, new RecordParser(this.Range40));
			yield return new DescriptorHolder(ModelElement.ElementId.SupportedPids60, new RecordParser(this.Range60));
			yield return new DescriptorHolder(ModelElement.ElementId.SupportedPids80, new RecordParser(this.Range80));
			yield return new DescriptorHolder(ModelElement.ElementId.SupportedPidsA0, new RecordParser(this.RangeA0));
			yield return new DescriptorHolder(ModelElement.ElementId.SupportedPidsC0, new RecordParser(this.RangeC0));
		}

		/// <summary>
		/// Starts at 20 and leaves out 00, so false yields six holders and true adds E0 and 100 for
		/// eight.
		/// </summary>
		internal IEnumerable<DescriptorHolder> GetParameterEntries(bool includeExtendedRanges)
		{
			yield return new DescriptorHolder(ModelElement.ElementId.SupportedPids20, new RecordParser(this.Range20));
			yield return new DescriptorHolder(ModelElement.ElementId.SupportedPids40, new RecordParser(this.Range40));
			yield return new DescriptorHolder(ModelElement.ElementId.SupportedPids60, new RecordParser(this.Range60));
			yield return new DescriptorHolder(ModelElement.ElementId.SupportedPids80, new RecordParser(this.Range80));
			yield return new DescriptorHolder(ModelElement.ElementId.SupportedPidsA0, new RecordParser(this.RangeA0));
			yield return new DescriptorHolder(ModelElement.ElementId.SupportedPidsC0, new RecordParser(this.RangeC0));
			if (includeExtendedRanges)
			{
				yield return new DescriptorHolder(ModelElement.ElementId.SupportedPidsE0, new RecordParser(this.RangeE0));
				yield return new DescriptorHolder(ModelElement.ElementId.SupportedPids100, new RecordParser(this.Range100));
			}
		}

		/// <summary>
		/// True yields seven values from 288 to 480 in steps of 32; false yields only 224.
		/// </summary>
		internal static IEnumerable<NumberedValue> GetPayloadSlots(bool includeUpperSlots)
		{
			if (includeUpperSlots)
			{
				yield return new NumberedValue(288);
				yield return new NumberedValue(320);
				yield return new NumberedValue(352);
				yield return new NumberedValue(384);
				yield return new NumberedValue(416);
				yield return new NumberedValue(448);
				yield return new NumberedValue(480);
			}
			else
			{
				yield return new NumberedValue(224);
			}
		}
	}
}
