/*
 * Statistics numbered 0 to 5, each tagged by GeneralResourcefulDescription with a text key; RecentValue
 * is zero and so the default value.
 */
using WelmeBex.Resources.General;

namespace WelmeBex.Interfaces.Plotting
{
	public enum StatisticalValue
	{
		[GeneralResourcefulDescription("RecentValueText")]
		RecentValue = 0,
		[GeneralResourcefulDescription("MeanText")]
		Mean = 1,
		[GeneralResourcefulDescription("MinimumText")]
		Minimum = 2,
		[GeneralResourcefulDescription("MaximumText")]
		Maximum = 3,
		[GeneralResourcefulDescription("StandardDeviationText")]
		StandardDeviation = 4,
		[GeneralResourcefulDescription("NumberOfSamplesText")]
		NumberOfSamples = 5,
	}
}
