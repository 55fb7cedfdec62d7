/*
 * Chooses what triggers a log sample: a GPS frame, a PID frame or a fixed sample time, each with a
 * resource label key.
 */
using System.Reflection;
using WelmeBex.Resources.General;

namespace WelmeBex.Utilities.Logging
{
	[ObfuscationAttribute(ApplyToMembers = false, Exclude = false)]
	public enum LoggingTrigger
	{
		[GeneralResourcefulDescription(StringsKeys.TriggerOnGpsFrameText)]
		Gps = 0,

		[GeneralResourcefulDescription(StringsKeys.TriggerOnPidFrameText)]
		PidFrame,

		[GeneralResourcefulDescription(StringsKeys.TriggerAtFixedSampleTimeText)]
		SampleTime
	}
}
