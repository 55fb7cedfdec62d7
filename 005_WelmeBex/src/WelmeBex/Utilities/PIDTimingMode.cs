/*
 * Selects whether PID timing shows as an update time or as PIDs per second.
 */
using System.ComponentModel;
using System.Reflection;

namespace WelmeBex.Utilities
{
	[ObfuscationAttribute(ApplyToMembers = false, Exclude = false)]
	public enum PIDTimingMode
	{
		[Description("Update time")]
		UpdateTime,

		[Description("PIDs/sec")]
		PIDsPerSecond
	}
}
