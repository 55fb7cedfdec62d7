/*
 * Holds one measured value with its text and limits. It takes its name from the fuel parameter and
 * decides at construction whether the value lies within the limits.
 */
namespace Obd
{
    public class MeasuredRange
    {
        private const int typeCount = 4;

        public MeasuredRange(FuelParameter parameter, string text, double value, double minimum, double maximum)
        {
            this.parameter  = parameter;
            name            = MeasurementDefinition.ParseSegmentName(parameter);
            this.text       = text;
            this.value      = value;
            this.minimum    = minimum;
            this.maximum    = maximum;
            // Bounds are inclusive and widened by Tolerance, e.g. with maximum 10, 10.00000005 is
            // in range and 10.000001 is not.
            isInRange       = this.value >= this.minimum - MeasurementDefinition.Tolerance && this.value <= this.maximum + MeasurementDefinition.Tolerance;
        }

        #region Fields
        private readonly FuelParameter parameter;
        private readonly string name;
        private readonly string text;
        private readonly double value;
        private readonly double minimum;
        private readonly double maximum;
        private readonly bool isInRange;
        #endregion
    }
}
