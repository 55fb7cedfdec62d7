/*
 * Summary entity for the table named by Kind23, holding a date, two values, an event kind and
 * text.
 */
using System;

using App.Text;


namespace Driving
{
    [TableMap(Schema.ColumnKind.Kind23)]
    public partial class TripSummary : EntityBase
    {
        private DateTime         _date;
        private double           _value1;
        private double           _value2;
        private DrivingEventKind _eventKind;
        private string           _text;

        /// <summary>
        /// The resource format string receives ElapsedTimeText as argument 0 and
        /// TotalMilesOrKilometers as argument 1.
        /// </summary>
        public override string ToString()
        {
            return string.Format(TextResources.GetText4892Len16(), ElapsedTimeText, TotalMilesOrKilometers);
        }

        private int _id = -1;

        public TripSummary() { }
    }
}
