using System.Collections.Generic;
using System.Linq;

namespace WelmeBex.OBD2
{
    /// <summary>
    /// What identifies the connected vehicle: the VIN, the ECU's name and calibration, and the
    /// protocol it speaks; or, for a vehicle of the database, its year, make, model and option.
    /// </summary>
    public struct VehicleIdentifier
    {
        private readonly string[] calIds;
        private readonly string[] cvns;

        public VehicleIdentifier(string year, string make, string model, string option)
            : this()
        {
            Year = year;
            Make = make;
            Model = model;
            Option = option;
        }

        public VehicleIdentifier(string vin, string ecuName, string protocolName, IEnumerable<string> calIds, IEnumerable<string> cvns)
            : this()
        {
            VIN = vin;
            ECUName = ecuName;
            ProtocolName = protocolName;
            this.calIds = (calIds ?? Enumerable.Empty<string>()).ToArray();
            this.cvns = (cvns ?? Enumerable.Empty<string>()).ToArray();
        }

        public string VIN { get; private set; }
        public string ECUName { get; private set; }
        public string ProtocolName { get; private set; }

        /// <summary>
        /// The calibration IDs (mode 09 info type 04).
        /// </summary>
        public string[] CalIds
        {
            get { return calIds ?? new string[0]; }
        }

        /// <summary>
        /// The calibration verification numbers (mode 09 info type 06).
        /// </summary>
        public string[] Cvns
        {
            get { return cvns ?? new string[0]; }
        }

        public string Year { get; private set; }
        public string Make { get; private set; }
        public string Model { get; private set; }
        public string Option { get; private set; }

        public override string ToString()
        {
            return string.IsNullOrEmpty(VIN) ? string.Join(" ", new[] { Year, Make, Model, Option }.Where(s => !string.IsNullOrEmpty(s))) : VIN;
        }
    }
}
