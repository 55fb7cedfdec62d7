/*
 * Holds a PID string, a message index, a byte count and signal definitions, with hasBeenFilled
 * starting false.
 */
namespace Obd
{
	public class SignalGroup
	{
		internal SignalGroup(string pid, int messageIndex, int bytes, params SignalDefinition[] values)
		{
			this.pid			= pid;
			this.messageIndex	= messageIndex;
			this.bytes			= bytes;
			this.values			= values;
		}

		private readonly int bytes;
		private readonly string pid;
		private readonly int messageIndex;
		private readonly SignalDefinition[] values;
		private bool hasBeenFilled;
	}
}
