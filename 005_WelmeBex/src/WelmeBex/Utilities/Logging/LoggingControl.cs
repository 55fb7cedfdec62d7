/*
 * Chooses automatic or manual logging control, each value tagged with a resource key for its
 * label.
 */
using System.Reflection;
using WelmeBex.Resources.General;

namespace WelmeBex.Utilities.Logging
{
	[ObfuscationAttribute(ApplyToMembers = false, Exclude = false)]
	public enum LoggingControl
	{
		[GeneralResourcefulDescription(StringsKeys.AutomaticText)]
		Automatic = 0,

		[GeneralResourcefulDescription(StringsKeys.ManualText)]
		Manual
	}
}
