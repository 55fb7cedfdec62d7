/*
 * Describes one signal: short name, position, width, phase type, unit, gain and offset.
 */
using Units;

namespace Obd
{
	public class SignalDefinition 
	{
		/// <summary>
		/// Defaults to no unit, gain 1.0 and offset 0.0.
		/// </summary>
		internal SignalDefinition(string shortName, int offset, int width, Phase type) : this(shortName, offset, width, type, MeasurementUnit.None, 1.0d, 0.0d) { }

		internal SignalDefinition(string shortName, int offset, int width, Phase type, MeasurementUnit unit, double gain, double offsetGain)
		{
			this.shortName 	= shortName;
			// The offset parameter becomes index, while offsetGain fills the offset field.
			index			= offset;
			this.width		= width;

			this.type		= type;
			this.unit		= unit;

			this.gain		= gain;
			this.offset		= offsetGain;
		}

		private readonly string shortName;
		private readonly int index;
		private readonly Phase type;
		private readonly MeasurementUnit unit;
		private readonly int width;
		private readonly double gain;
		private readonly double offset;
	}
}
