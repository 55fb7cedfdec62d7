/*
 * Lists time spans: day, week, month, year, all and season.
 */
using System.Reflection;

namespace WelmeBex.Utilities
{
	[ObfuscationAttribute(ApplyToMembers = false, Exclude = false)]
	public enum TimeFrame
	{
		Day,
		Week,
		Month,
		Year,
		All,
		Season
	}
}
