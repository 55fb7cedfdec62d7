/*
 * Builds a measurement whose name comes from a monitor ID. It derives a lower and an upper
 * calibration point from the index, value and limits, and decides once whether the reading lies in
 * range.
 */
namespace Obd
{
    public partial class LinearMeasurement : MeasurementDefinition
    {
        #region constructor

        internal LinearMeasurement(EcuAddress address, MonitorId monitorId, FuelParameter parameter, int index,
                                   double value, double minimum, double maximum, bool isExtended)
                        : base(GetMonitorName(monitorId), parameter)
        {
            this.address        = address;
            this.monitorId      = monitorId;
            this.index          = index;
            MeasurementFactory.CreateCalibrationPoints(index, value, minimum, maximum, out lowerPoint, out upperPoint);
            // This must follow the calibration point call, because it reads lowerPoint. Only the
            // lower point decides the result, with each bound widened by Tolerance, e.g. a value
            // 1e-8 over its maximum still counts as in range.
            isInRange           = lowerPoint.Value >= lowerPoint.Minimum - Tolerance && lowerPoint.Value <= lowerPoint.Maximum + Tolerance;
            this.value          = value;
            this.minimum        = minimum;
            this.maximum        = maximum;
            this.isExtended     = isExtended;
        }
        #endregion

		#region Fields
		private readonly bool isInRange;
		private readonly int index;
		private readonly CalibrationPoint lowerPoint;
		private readonly CalibrationPoint upperPoint;
		private readonly double value;
		private readonly double minimum;
		private readonly double maximum;
		private readonly EcuAddress address;
		private readonly MonitorId monitorId;
		private readonly bool isExtended;
		#endregion
	}
}
