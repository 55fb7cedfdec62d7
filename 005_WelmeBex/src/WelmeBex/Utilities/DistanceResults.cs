/*
 * Row type for one distance checkpoint of a quarter-mile run. It holds the QuarterMileDistance
 * value, the elapsed seconds, the speed and the id of the owning QuarterMileResults row. Two
 * unmapped properties turn the numbers into display strings with the invariant culture.
 */
using SQLite;
using System.Globalization;

namespace WelmeBex.Utilities
{
    public class DistanceResults
    {
        #region Instance Variables

        private int id;
        private int quarterMileResultsId;
        private QuarterMileDistance distance;
        private double elapsedSeconds;
        private double speed;

        #endregion Instance Variables

        #region Properties

        [PrimaryKey][AutoIncrement]
        [Preserve(Conditional = true)]
        public int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// DeleteQuarterMileResults filters on this column. StoreQuarterMileResults sets it only
        /// after the parent row is inserted.
        /// </summary>
        [Indexed]
        [Preserve(Conditional = true)]
        public int QuarterMileResultsId
        {
            get { return this.quarterMileResultsId; }
            set { this.quarterMileResultsId = value; }
        }

        [Preserve(Conditional = true)]
        public QuarterMileDistance Distance
        {
            get { return this.distance; }
            set { this.distance = value; }
        }

        [Preserve(Conditional = true)]
        public double ElapsedSeconds
        {
            get { return this.elapsedSeconds; }
            set 
            { 
                this.elapsedSeconds = value;
            }
        }

        [Preserve(Conditional = true)]
        public double Speed
        {
            get { return this.speed; }
            set { this.speed = value; }
        }

        [Ignore]
        public string FormattedElapsedSeconds
        {
            get
            {
                // F2 keeps two decimals with a period separator on any device locale: 9.876
                // becomes "9.88" and 12.3 becomes "12.30".
                return this.elapsedSeconds.ToString("F2", CultureInfo.InvariantCulture);
            }
        }

        [Ignore]
        public string FormattedSpeed
        {
            get
            {
                // F0 rounds to a whole number: 97.6 becomes "98".
                return this.speed.ToString("F0", CultureInfo.InvariantCulture);
            }
        }

        #endregion Properties

        #region Constructors

        public DistanceResults()
        {
        }

        /// <summary>
        /// Id and QuarterMileResultsId stay 0 here; both are filled when the run is stored.
        /// </summary>
        public DistanceResults(QuarterMileDistance distance, double elapsedSeconds, double speed)
        {
            this.elapsedSeconds = elapsedSeconds;
            this.distance = distance;
            this.speed = speed;
        }

        #endregion Constructors
    }
}
