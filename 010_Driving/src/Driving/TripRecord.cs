/*
 * Entity mapped to the table named for Kind06. It carries an address, a drive profile, start and
 * end dates, twelve measures, five counts and four text fields.
 */
using System;

using App.Text;


namespace Driving
{
    [TableMap(Schema.ColumnKind.Kind06)]
    public class TripRecord : EntityBase
    {
        private string   _address          = null;
        private string   _driveProfile     = null;
        /// <summary>
        /// This flag and _storedAddress sit alongside _address. On a new instance the flag is false
        /// and _storedAddress is null.
        /// </summary>
        private bool     _isAddressNonNull = false;
        private string   _storedAddress    = null;
        private DateTime _startDate;
        private DateTime _endDate;
        private double   _measure1;
        private int      _count1;
        private double   _measure2;
        private double   _measure3;
        private double   _measure4;
        private double   _measure5;
        private double   _measure6;
        private int      _count2;
        private int      _count3;
        private int      _count4;
        private double   _measure7;
        private int      _count5;
        private double   _measure8;
        private double   _measure9;
        private double   _measure10;
        private double   _measure11;
        private double   _measure12;
        private string   _text1;
        private string   _text2;
        private string   _text3;
        private string   _text4;
        /// <summary>
        /// The id starts at -1 instead of the int default of 0, so a fresh instance holds -1 until
        /// something assigns it.
        /// </summary>
        private int      _id               = -1;
        /// <summary>
        /// Every new record starts with these two values, 3.5 and 0.15, until they are changed.
        /// </summary>
        private double   _threshold1       = 3.5;
        private double   _threshold2       = 0.15;

        public TripRecord() { }
    }
}
