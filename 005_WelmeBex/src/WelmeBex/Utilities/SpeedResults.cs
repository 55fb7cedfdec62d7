/*
 * Row type for one speed checkpoint of a quarter-mile run. It holds the QuarterMileSpeed value,
 * the elapsed seconds at which it was reached and the id of the owning QuarterMileResults row,
 * plus a two-decimal display string for the time.
 */
using System.Globalization;
using SQLite;

namespace WelmeBex.Utilities
{
    public class SpeedResults
    {
        #region Instance Variables

        private int id;
        private int quarterMileResultsId;
        private QuarterMileSpeed speed;
        private double elapsedSeconds;

        #endregion Instance Variables

        #region Properties

        [PrimaryKey]
        [AutoIncrement]
        [Preserve(Conditional = true)]
        public int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// DeleteQuarterMileResults filters on this column. StoreQuarterMileResults sets it after
        /// the parent insert.
        /// </summary>
        [Indexed]
        [Preserve(Conditional = true)]
        public int QuarterMileResultsId
        {
            get { return this.quarterMileResultsId; }
            set { this.quarterMileResultsId = value; }
        }

        [Preserve(Conditional = true)]
        public QuarterMileSpeed Speed
        {
            get { return this.speed; }
            set { this.speed = value; }
        }

        [Preserve(Conditional = true)]
        public double ElapsedSeconds
        {
            get { return this.elapsedSeconds; }
            set { this.elapsedSeconds = value; }
        }

        [Ignore]
        public string FormattedElapsedSeconds
        {
            get
            {
                // Invariant culture keeps a period separator: 4.567 becomes "4.57".
                return this.elapsedSeconds.ToString("F2", CultureInfo.InvariantCulture);
            }
        }

        #endregion Properties

        #region Constructors

        public SpeedResults()
        {
        }

        /// <summary>
        /// Id and QuarterMileResultsId stay 0 until the row is stored.
        /// </summary>
        public SpeedResults(QuarterMileSpeed speed, double elapsedSeconds)
        {
            this.Speed = speed;
            this.ElapsedSeconds = elapsedSeconds;
        }

        #endregion Constructors
    }
}
