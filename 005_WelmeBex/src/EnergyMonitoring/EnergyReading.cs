/*
 * An immutable pair of a timestamp and a total energy value, fixed at construction.
 */
namespace EnergyMonitoring
{
	public class EnergyReading
	{
		private readonly System.DateTime timestamp;
		private readonly double totalEnergy;

		public EnergyReading(System.DateTime timestamp, double totalEnergy)
		{
			this.timestamp = timestamp;
			this.totalEnergy = totalEnergy;
		}
	}
}
