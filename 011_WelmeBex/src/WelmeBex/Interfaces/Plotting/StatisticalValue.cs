/*
 * Statistics numbered 0 to 5, each tagged by EnumValueTextKey with a text key string; RecentValue
 * is zero and so the default value.
 */
using WelmeBex.Common;

namespace WelmeBex.Interfaces.Plotting
{
	public enum StatisticalValue
	{
		[EnumValueTextKey("RecentValueText")]
		RecentValue = 0,
		[EnumValueTextKey("MeanText")]
		Mean = 1,
		[EnumValueTextKey("MinimumText")]
		Minimum = 2,
		[EnumValueTextKey("MaximumText")]
		Maximum = 3,
		[EnumValueTextKey("StandardDeviationText")]
		StandardDeviation = 4,
		[EnumValueTextKey("NumberOfSamplesText")]
		NumberOfSamples = 5,
	}
}
