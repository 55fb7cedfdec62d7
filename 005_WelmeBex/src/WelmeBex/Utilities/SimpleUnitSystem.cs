using System.Reflection;
using WelmeBex.Resources.General;

namespace WelmeBex.Utilities
{
	/// <summary>
	/// Unit system selected for display.
	/// </summary>
	[ObfuscationAttribute(ApplyToMembers = false, Exclude = false)]
	public enum SimpleUnitSystem
	{
		[GeneralResourcefulDescription(StringsKeys.Units_Metric)]
		Metric = 0,

		[GeneralResourcefulDescription(StringsKeys.Units_English)]
		English = 1
	}
}
