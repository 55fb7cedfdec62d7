/*
 * Holds a signal definition with a mutable value and text.
 */
namespace Obd
{
	public class SignalValue
	{
		internal SignalValue(SignalDefinition definition)
		{
			this.definition = definition;
		}

		private readonly SignalDefinition definition;
		private double value;
		private string text;
	}
}
