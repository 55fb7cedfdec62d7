/*
 * Row type for one timed change of speed, mapped by sqlite-net to a table with an auto-increment
 * integer key, start and finish speed, elapsed seconds, vehicle fingerprint and speed units.
 */
using System;
using SQLite;

namespace WelmeBex.Utilities
{
    /// <summary>
    /// Preserve with AllMembers asks the linker to keep every member, since the SQLite mapper reads
    /// and writes the properties through reflection.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class DeltaSpeedResults
    {
        #region Instance Variables

        private int id;
        private int startSpeed;
        private int finalSpeed;
        private double elapsedSeconds;
        private string vehicleFingerprint;
        private string speedUnits;

        #endregion Instance Variables

        #region Properties

        /// <summary>
        /// Left at 0 by the constructors; Insert fills it with the generated key.
        /// </summary>
        [PrimaryKey][AutoIncrement]
        public int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// Neither constructor sets it, so it stays default(DateTime) unless the caller assigns it
        /// before storing.
        /// </summary>
        public DateTime CreatedDate
        {
            set;
            get;
        }

        public int StartSpeed
        {
            get { return this.startSpeed; }
            set { this.startSpeed = value; }
        }

        /// <summary>
        /// Backed by the field finalSpeed, while the column takes the property name FinishSpeed.
        /// </summary>
        public int FinishSpeed
        {
            get { return this.finalSpeed; }
            set { this.finalSpeed = value; }
        }

        public double ElapsedSeconds
        {
            get { return this.elapsedSeconds; }
            set { this.elapsedSeconds = value; }
        }

        public string VehicleFingerprint
        {
            get { return this.vehicleFingerprint; }
            set { this.vehicleFingerprint = value; }
        }

        public string SpeedUnits
        {
            get { return this.speedUnits; }
            set { this.speedUnits = value; }
        }

        #endregion Properties

        #region Constructors

        public DeltaSpeedResults()
        {
        }

        public DeltaSpeedResults(int startSpeed, int finishSpeed, double elapsedSeconds, string vehicleFingerprint, string speedUnits)
        {
            this.StartSpeed = startSpeed;
            this.FinishSpeed = finishSpeed;
            this.ElapsedSeconds = elapsedSeconds;
            this.VehicleFingerprint = vehicleFingerprint;
            this.SpeedUnits = speedUnits;
        }

        #endregion
    }
}
