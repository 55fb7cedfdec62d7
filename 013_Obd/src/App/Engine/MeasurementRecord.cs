namespace App.Engine
{
    /// <summary>
    /// Measurement record; IndexRange takes its angle from here.
    /// </summary>
    [EntityTable(ResourceStrings.TableKind.MeasurementRecord)]
    public class MeasurementRecord : RecordBase
    {
        private int id;
        private EngineAlarm alarm;
        private EngineAngle angle;
        private double firstValue;
        private double secondValue;
        private double thirdValue;
        /// <summary>
        /// Minimum and maximum are nullable, so either bound may be missing.
        /// </summary>
        private double? minimum;
        private double? maximum;
    }
}
