/*
 * Sets a type-wide serialized name from the string table once, and offers two constructors that
 * just pass their arguments to the base chart element.
 */
using App.Text;

namespace Charting
{
	public partial class ChartSerializer : ChartCore.ChartElement, Utilities.IPersistable
	{
		/// <summary>
		/// Static constructor, so SerializedTypeName is set before first use of this type.
		/// </summary>
		static ChartSerializer()
		{
			SerializedTypeName = StringTable.TextAt5476_8();
		}

		public ChartSerializer(ChartCore.ChartDescriptor descriptor, Series.BaseControl control)

            : base(descriptor, control)
		{
		}

		/// <summary>
		/// Same as the other constructor, but also passes a y-axis scaling to the base.
		/// </summary>
		public ChartSerializer(ChartCore.ChartDescriptor descriptor, Scaling.AxisScaling yAxisScaling, Series.BaseControl control)

            : base(descriptor, yAxisScaling, control)
		{
		}

    }
}
