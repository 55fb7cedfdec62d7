/*
 * Distinguishes the logging-started and logging-stopped events recorded in log data.
 */
using System.Reflection;

namespace WelmeBex.Utilities.Logging.Data
{
	[ObfuscationAttribute(Exclude = false)]
	public enum EventType
	{
		LoggingStarted,
		LoggingStopped
	}
}
