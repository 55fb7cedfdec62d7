/*
 * Ties a signal group and an ECU address to a display text and an array of signal values.
 */
namespace Obd
{
	public class SignalBinding
	{
		internal SignalBinding(SignalGroup sourceGroup, EcuAddress address, string text, SignalValue[] values)
		{
			this.sourceGroup	= sourceGroup;
			this.address		= address;
			this.text			= text;
			this.values			= values;
		}

		private readonly SignalGroup sourceGroup;
		private readonly EcuAddress address;
		private readonly string text;
		private readonly SignalValue[] values;
	}
}
