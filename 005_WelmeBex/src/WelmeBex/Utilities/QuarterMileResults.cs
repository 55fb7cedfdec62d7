/*
 * Parent row for one quarter-mile run, holding the vehicle fingerprint, the speed units and a
 * creation date. The run's distance and speed checkpoints travel in memory as two unmapped
 * sequences, which PerformanceDatabase writes to their own tables.
 */
using System;
using System.Collections.Generic;
using SQLite;

namespace WelmeBex.Utilities
{
    public class QuarterMileResults
    {
        #region Instance Variables

        private int id;
        private IEnumerable<DistanceResults> distanceResults;
        private IEnumerable<SpeedResults> speedResults;
        private string vehicleFingerprint;
        private string speedUnits;

        #endregion Instance Variables

        #region Properties

        /// <summary>
        /// Stays 0 until Insert assigns the generated key, which StoreQuarterMileResults then
        /// copies into each child row.
        /// </summary>
        [PrimaryKey][AutoIncrement]
        [Preserve(Conditional = true)]
        public int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        [Preserve(Conditional = true)]
        public DateTime CreatedDate { set; get; }

        /// <summary>
        /// Ignore keeps the sequence out of the table, so a row read back through the parameterless
        /// constructor has it null.
        /// </summary>
        [Ignore]
        public IEnumerable<DistanceResults> DistanceResults
        {
            get { return this.distanceResults; }
            set { this.distanceResults = value; }
        }

        [Ignore]
        public IEnumerable<SpeedResults> SpeedResults
        {
            get { return this.speedResults; }
            set { this.speedResults = value; }
        }

        [Preserve(Conditional = true)]
        public string VehicleFingerprint
        {
            get { return this.vehicleFingerprint; }
            set { this.vehicleFingerprint = value; }
        }

        [Preserve(Conditional = true)]
        public string SpeedUnits
        {
            get { return this.speedUnits; }
            set { this.speedUnits = value; }
        }

        #endregion Properties

        #region Constructors

        public QuarterMileResults()
        {
        }

        /// <summary>
        /// CreatedDate is not set here and stays default(DateTime) unless assigned.
        /// </summary>
        public QuarterMileResults(IEnumerable<DistanceResults> distanceResults, IEnumerable<SpeedResults> speedResults, string vehicleFingerprint, string speedUnits)
        {
            this.DistanceResults = distanceResults;
            this.SpeedResults = speedResults;
            this.VehicleFingerprint = vehicleFingerprint;
            this.SpeedUnits = speedUnits;
        }

        #endregion Constructors
    }
}
