using System;
using App.Engine;
using App.StringDecoding;
using Decoding;

namespace App.Devices
{
    internal class IndexRange : IDeviceSource
    {
        private readonly ShipmentRecord record;
        private readonly MeasurementRecord measurement;
        private readonly ParentRecord parent;
        private readonly int count;
        private readonly EngineAngle angle;

        /// <summary>
        /// Checks that the stored record matches the stage and takes the angle only for
        /// measurements; any other stage keeps neither record.
        /// </summary>
        public IndexRange(ShipmentRecord record)
        {
            this.record = record;
            if (this.record.Stage == EngineStage.Measurement)
            {
                MeasurementRecord measurementRecord = this.record.Record as MeasurementRecord;
                if (measurementRecord != null)
                {
                    measurement = measurementRecord;
                    angle = measurementRecord.Angle;
                }
                else
                {
                    // The stage says measurement but the record is missing or of another type.
                    throw new Exception((string)StringDecoder.GetString001());
                }
            }
            else if (this.record.Stage == EngineStage.Parent)
            {
                ParentRecord parentRecord = this.record.Record as ParentRecord;
                if (parentRecord != null)
                {
                    parent = parentRecord;
                }
                else
                {
                    throw new Exception((string)StringDecoder.GetString002());
                }
            }

            // Both addresses are inclusive, so the count adds one: start 16 and end 31 give 16.
            int start = ValueConverter.ToInt32(this.record.StartAddress);
            int end = ValueConverter.ToInt32(this.record.EndAddress);
            count = end - start + 1;
        }
    }
}
