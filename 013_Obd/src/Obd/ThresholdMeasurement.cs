/*
 * Builds a manufacturer-defined measurement checked against a single threshold, and decides once
 * at construction whether the value passes.
 */
namespace Obd
{
	public partial class ThresholdMeasurement : MeasurementDefinition
	{
		#region constructor

		public ThresholdMeasurement(FuelParameter parameter, int index, FuelLimit limit, double measuredValue, double limitValue)
			: base(GetThresholdName(index), parameter, true)
		{
			this.index			= index;
			this.limit			= limit;
			this.measuredValue	= measuredValue;
			this.limitValue		= limitValue;

			// A minimum limit passes values at or above the threshold, and any other limit passes
			// values at or below it, with Tolerance slack either way.
			if ( Limit == FuelLimit.Minimum )
				isInRange = Value >= Threshold - Tolerance;
			else
				isInRange = Value <= Threshold + Tolerance;
        }
        #endregion

		#region Fields
		private readonly bool isInRange;
		private readonly int index;
		private readonly FuelLimit limit;
		private readonly double limitValue;
		private readonly double measuredValue;
        #endregion
	}
}
