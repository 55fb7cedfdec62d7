/*
 * Holds one calibration point: a value, its allowed minimum and maximum, and a text, all fixed at
 * construction by code in the same assembly.
 */
namespace Obd
{
    public class CalibrationPoint
    {
        internal CalibrationPoint(double value, double minimum, double maximum, string text)
        {
            this.value      = value;
            this.minimum    = minimum;
            this.maximum    = maximum;
            this.text       = text;
        }

        #region Fields
        private readonly double value;
        private readonly double minimum;
        private readonly double maximum;
        private readonly string text;
        #endregion
    }
}
