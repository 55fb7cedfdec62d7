using System;
using App.Devices;
using App.Engine;
using App.StringDecoding;
using Domain;

namespace App.Calibration
{
    internal class SourceSelector : IDeviceSource
    {
        private readonly Posting posting;
        private readonly Measurement measurement;
        private readonly RecordList recordList;
        private readonly Note note;
        private readonly EngineAngle angle;

        /// <summary>
        /// Keeps the posting's value as the type its kind names; a kind other than these three is
        /// accepted and leaves every typed field null.
        /// </summary>
        public SourceSelector(Posting posting)
        {
            this.posting = posting;
            if (this.posting.Kind == ValueKind.Measurement)
            {
                // A null value fails this check as well, so it throws just as a value of the wrong
                // type does.
                Measurement measurementValue = this.posting.Value as Measurement;
                if (measurementValue != null)
                {
                    measurement = measurementValue;
                    angle = measurementValue.Angle;
                    return;
                }
                throw new Exception((string)StringDecoder.GetString001());
            }
            if (this.posting.Kind == ValueKind.List)
            {
                RecordList listValue = this.posting.Value as RecordList;
                if (listValue != null)
                {
                    recordList = listValue;
                    return;
                }
                throw new Exception((string)StringDecoder.GetString002());
            }
            if (this.posting.Kind == ValueKind.Note)
            {
                Note noteValue = this.posting.Value as Note;
                if (noteValue != null)
                {
                    note = noteValue;
                    return;
                }
                throw new Exception((string)StringDecoder.GetString003());
            }
        }
    }
}
