/*
 * Lists the states of a performance timer, from not connected to a started run.
 */
using System.Reflection;

namespace WelmeBex.Utilities
{
	[ObfuscationAttribute(Exclude = false)]
	public enum PerformanceTimerStatus
	{
		NotConnected,
		WaitingForStartNewRun,
		WaitingForZeroSpeed,
		WaitingForNonzeroSpeed,
		RunStarted
	}
}
