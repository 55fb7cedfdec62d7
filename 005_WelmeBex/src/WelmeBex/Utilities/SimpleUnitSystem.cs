/*
 * Chooses metric or English units; the values 0 and 1 are fixed, with resource keys for labels.
 */
using System.Reflection;
using WelmeBex.Resources.General;

namespace WelmeBex.Utilities
{
	[ObfuscationAttribute(ApplyToMembers = false, Exclude = false)]
	public enum SimpleUnitSystem
	{
		[GeneralResourcefulDescription(StringsKeys.MetricText)]
		Metric = 0,

		[GeneralResourcefulDescription(StringsKeys.EnglishText)]
		English = 1
	}
}
