using System;
using System.Globalization;

namespace WelmeBex.OBD2
{
    /// <summary>
    /// The number PIDInformation gives for a response: its mode, number and name.
    /// </summary>
    public class PIDInformation
    {
        public PIDInformation(OBDMode mode, int pidNumber, string name)
        {
            Mode = mode;
            PIDNumber = pidNumber;
            Name = name;
        }

        public OBDMode Mode { get; private set; }
        public int PIDNumber { get; private set; }
        public string Name { get; private set; }
    }

    /// <summary>
    /// One value of a PID at one time: read from the vehicle (PIDResponse), calculated from other
    /// responses, or taken from a phone sensor, GPS or a trip. The value is kept in the PID's
    /// default (metric) units; UnitSystem only chooses how it is shown.
    /// </summary>
    public class GenericPIDResponse
    {
        #region Fields

        private readonly PID pid;
        private double value;
        private readonly DateTime time;
        private UnitSystem unitSystem = UnitSystem.Metric;

        #endregion

        #region Construction

        public GenericPIDResponse(PID pid, double value, DateTime time)
        {
            if (pid == null)
            {
                throw new ArgumentNullException("pid");
            }
            this.pid = pid;
            this.value = value;
            this.time = time;
        }

        #endregion

        #region Properties

        public PID PID
        {
            get { return pid; }
        }

        public PIDInformation PIDInformation
        {
            get { return new PIDInformation(pid.OBDMode, pid.Number, pid.Name); }
        }

        public string PIDName
        {
            get { return pid.Name; }
        }

        public string PIDNumberHexWithPrefix
        {
            get { return "0x" + (string.IsNullOrEmpty(pid.Identifier) ? pid.Number.ToString("X2", CultureInfo.InvariantCulture) : pid.Identifier); }
        }

        public virtual PIDResponseEncoding PIDEncoding
        {
            get { return pid.Encoding; }
        }

        /// <summary>
        /// The value in the PID's default (metric) units.
        /// </summary>
        public double Value
        {
            get { return value; }
        }

        public double ValueEnglish
        {
            get { return pid.Units.ToEnglish(value); }
        }

        /// <summary>
        /// The unit system Unit, ValueAsString and GetResolvedValue use.
        /// </summary>
        public UnitSystem UnitSystem
        {
            get { return unitSystem; }
            set { unitSystem = value; }
        }

        public Units Units
        {
            get { return pid.Units; }
        }

        /// <summary>
        /// The name of the units the value is shown in.
        /// </summary>
        public string Unit
        {
            get { return pid.Units.GetName(unitSystem); }
        }

        public virtual string ValueAsString
        {
            get { return pid.FormatValue(GetResolvedValue(), null); }
        }

        /// <summary>
        /// When the value was received.
        /// </summary>
        public DateTime Time
        {
            get { return time; }
        }

        /// <summary>
        /// How long the request took, in milliseconds.
        /// </summary>
        public double ResponseTime { get; set; }

        /// <summary>
        /// The PID monitor frame the response belongs to.
        /// </summary>
        public int Frame { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Replaces the value with its calibrated one (see PIDCalibrationTable).
        /// </summary>
        internal void Calibrate(double calibratedValue)
        {
            value = calibratedValue;
        }

        public double GetValue(UnitSystem unitSystem)
        {
            return pid.Units.Convert(value, unitSystem);
        }

        /// <summary>
        /// The value in the response's unit system.
        /// </summary>
        public double GetResolvedValue()
        {
            return GetValue(unitSystem);
        }

        public override string ToString()
        {
            string units = Unit;
            return string.IsNullOrEmpty(units) ? ValueAsString : ValueAsString + " " + units;
        }

        #endregion
    }
}
