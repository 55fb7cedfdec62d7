using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace WelmeBex.OBD2
{
    /// <summary>
    /// One parameter that can be requested from the vehicle: its request (mode, number, module),
    /// its name and units, and the rule that turns the data bytes of a reply into a value: each of
    /// the first four data bytes times its scale factor, plus the offset (SAE J1979 formulas are
    /// all of this form, e.g. engine speed (256A + B) / 4 is Byte0ScaleFactor 64 and
    /// Byte1ScaleFactor 0.25).
    /// </summary>
    public class PID : IEquatable<PID>
    {
        #region SAE constants

        /// <summary>
        /// Mode 01 PID numbers named by the fuel calculator.
        /// </summary>
        public const int Mode1PID0D_VehicleSpeed = 0x0D;
        public const int Mode1PID10_MAFairFlowRate = 0x10;

        public const string CurrentDataMode = "01";
        public const string FreezeFrameMode = "02";

        #endregion

        #region Fields

        private string name;
        private string description;
        private string idName;
        private string mode;
        private string identifier;
        private string requestData;
        private string module;
        private string type;
        private Units units;
        private int dataLength;

        #endregion

        #region Construction

        /// <summary>
        /// For pseudo-PIDs (GPS, sensors, trips) that describe themselves.
        /// </summary>
        protected PID()
        {
            this.name = string.Empty;
            this.idName = string.Empty;
            this.mode = string.Empty;
            this.identifier = string.Empty;
            this.requestData = string.Empty;
            this.module = string.Empty;
            this.units = Units.Empty;
            this.type = GetType().Name;
            this.Byte0ScaleFactor = 1.0;
        }

        /// <summary>
        /// A PID read with the request mode + identifier (hex text, e.g. "01", "0C").
        /// </summary>
        public PID(string name, string description, string mode, string identifier, string module, Units units,
            double minimumValue, double maximumValue,
            double byte0ScaleFactor, double byte1ScaleFactor, double byte2ScaleFactor, double byte3ScaleFactor, double valueOffset)
            : this()
        {
            this.name = name ?? string.Empty;
            this.idName = this.name;
            this.description = description ?? this.name;
            this.mode = mode ?? string.Empty;
            this.identifier = identifier ?? string.Empty;
            this.requestData = this.mode + this.identifier;
            this.module = module ?? string.Empty;
            this.units = units ?? Units.Empty;
            this.MinimumValue = minimumValue;
            this.MaximumValue = maximumValue;
            this.Byte0ScaleFactor = byte0ScaleFactor;
            this.Byte1ScaleFactor = byte1ScaleFactor;
            this.Byte2ScaleFactor = byte2ScaleFactor;
            this.Byte3ScaleFactor = byte3ScaleFactor;
            this.ValueOffset = valueOffset;
            this.MinimumResponseValue = 0;
            this.MaximumResponseValue = Math.Pow(256, DataLength) - 1;
        }

        /// <summary>
        /// Every field as a saved PID item lists it.
        /// </summary>
        public PID(string name, string mode, string identifier, string requestData, string module,
            double minimumRequestValue, double maximumRequestValue, double minimumResponseValue, double maximumResponseValue,
            double minimumValue, double maximumValue,
            double byte0ScaleFactor, double byte1ScaleFactor, double byte2ScaleFactor, double byte3ScaleFactor, double valueOffset,
            string type)
            : this(name, name, mode, identifier, module, Units.Empty, minimumValue, maximumValue,
                   byte0ScaleFactor, byte1ScaleFactor, byte2ScaleFactor, byte3ScaleFactor, valueOffset)
        {
            if (!string.IsNullOrEmpty(requestData))
            {
                this.requestData = requestData;
            }
            this.MinimumRequestValue = minimumRequestValue;
            this.MaximumRequestValue = maximumRequestValue;
            this.MinimumResponseValue = minimumResponseValue;
            this.MaximumResponseValue = maximumResponseValue;
            if (!string.IsNullOrEmpty(type))
            {
                this.type = type;
            }
        }

        #endregion

        #region Static members

        /// <summary>
        /// The SAE J1979 mode 01 PIDs (and the values calculated from them).
        /// </summary>
        public static SAEPIDs SAE
        {
            get { return SAEPIDs.Instance; }
        }

        /// <summary>
        /// The values the program calculates itself rather than reads (fuel statistics).
        /// </summary>
        public static CustomPIDs Custom
        {
            get { return CustomPIDs.Instance; }
        }

        /// <summary>
        /// Every PID the program knows: the SAE PIDs followed by the custom ones. User-defined PIDs
        /// come from UserPIDManager.
        /// </summary>
        public static PID[] AllPIDs
        {
            get
            {
                List<PID> all = new List<PID>(SAE.All);
                all.AddRange(Custom.All);
                return all.ToArray();
            }
        }

        /// <summary>
        /// Vehicle speed sensor.
        /// </summary>
        public static PID VSS
        {
            get { return SAE.VehicleSpeed; }
        }

        #endregion

        #region Properties

        public string Name
        {
            get { return name; }
            protected set { name = value; }
        }

        /// <summary>
        /// The key the description of a pseudo-PID is looked up by.
        /// </summary>
        public string IdName
        {
            get { return idName; }
            protected set { idName = value; }
        }

        public virtual string Description
        {
            get { return description; }
            protected set { description = value; }
        }

        /// <summary>
        /// The request's service as hex text ("01").
        /// </summary>
        public string Mode
        {
            get { return mode; }
            protected set { mode = value; }
        }

        /// <summary>
        /// The PID number as hex text ("0C").
        /// </summary>
        public string Identifier
        {
            get { return identifier; }
            protected set { identifier = value; }
        }

        /// <summary>
        /// The hex text sent to the vehicle (mode and PID, "010C").
        /// </summary>
        public string RequestData
        {
            get { return requestData; }
            protected set { requestData = value; }
        }

        /// <summary>
        /// The header (module address) the request goes to; empty for the functional broadcast.
        /// </summary>
        public string Module
        {
            get { return module; }
            protected set { module = value ?? string.Empty; }
        }

        /// <summary>
        /// The name of the kind of PID, written into saved items.
        /// </summary>
        public string Type
        {
            get { return type; }
            protected set { type = value; }
        }

        public int Number
        {
            get { return ParseHex(identifier); }
        }

        public OBDMode OBDMode
        {
            get { return (OBDMode)ParseHex(mode); }
        }

        public Units Units
        {
            get { return units; }
            protected set { units = value ?? Units.Empty; }
        }

        public virtual PIDResponseEncoding Encoding
        {
            get { return PIDResponseEncoding.Numeric; }
        }

        /// <summary>
        /// True when the value is a plain number that can be plotted or logged.
        /// </summary>
        public bool IsNumeric
        {
            get { return Encoding == PIDResponseEncoding.Numeric; }
        }

        /// <summary>
        /// Number of data bytes the value is decoded from: the last byte with a scale factor, unless
        /// set.
        /// </summary>
        public int DataLength
        {
            get
            {
                if (dataLength > 0)
                {
                    return dataLength;
                }
                if (Byte3ScaleFactor != 0) return 4;
                if (Byte2ScaleFactor != 0) return 3;
                if (Byte1ScaleFactor != 0) return 2;
                return 1;
            }
            protected set { dataLength = value; }
        }

        public double MinimumRequestValue { get; protected set; }
        public double MaximumRequestValue { get; protected set; }
        public double MinimumResponseValue { get; protected set; }
        public double MaximumResponseValue { get; protected set; }
        public double MinimumValue { get; protected set; }
        public double MaximumValue { get; protected set; }
        public double Byte0ScaleFactor { get; protected set; }
        public double Byte1ScaleFactor { get; protected set; }
        public double Byte2ScaleFactor { get; protected set; }
        public double Byte3ScaleFactor { get; protected set; }
        public double ValueOffset { get; protected set; }

        #endregion

        #region Decoding

        /// <summary>
        /// The value (in metric units) of the data bytes that follow the reply's mode and PID
        /// bytes.
        /// </summary>
        public virtual double CalculateValue(byte[] data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            double[] scaleFactors = { Byte0ScaleFactor, Byte1ScaleFactor, Byte2ScaleFactor, Byte3ScaleFactor };
            double value = ValueOffset;
            for (int index = 0; index < scaleFactors.Length && index < data.Length; index++)
            {
                value += data[index] * scaleFactors[index];
            }
            return value;
        }

        /// <summary>
        /// The response object for a reply's data bytes. PIDs whose value is not a number return
        /// their own response kinds.
        /// </summary>
        public virtual PIDResponse CreateResponse(byte[] data, string ecu, DateTime time)
        {
            return new PIDResponse(this, data, ecu, time);
        }

        /// <summary>
        /// The text shown for a value of this PID.
        /// </summary>
        public virtual string FormatValue(double value, byte[] data)
        {
            return value.ToString("0.##", CultureInfo.CurrentCulture);
        }

        #endregion

        #region Calculated values

        /// <summary>
        /// True for values the program calculates from other PIDs (GetRequiredPIDs) instead of
        /// reading them.
        /// </summary>
        public virtual bool IsCalculated
        {
            get { return false; }
        }

        /// <summary>
        /// Takes a new value of one of the PIDs a calculated value needs, and returns the new
        /// calculated value once every such PID has one (else null; always null for read PIDs).
        /// </summary>
        public virtual GenericPIDResponse AddPIDResponse(GenericPIDResponse response)
        {
            return null;
        }

        #endregion

        #region Methods

        public string GetDescription()
        {
            return Description;
        }

        /// <summary>
        /// The PIDs whose values this one needs (itself, for a PID read from the vehicle).
        /// </summary>
        public virtual PID[] GetRequiredPIDs()
        {
            return new PID[] { this };
        }

        /// <summary>
        /// Writes the attributes that identify the PID again on load (see FromXml).
        /// </summary>
        public virtual void ToXmlShort(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteAttributeString("Type", Type);
            writer.WriteAttributeString("Name", Name);
            writer.WriteAttributeString("Mode", Mode);
            writer.WriteAttributeString("Identifier", Identifier);
            writer.WriteAttributeString("Module", Module);
        }

        /// <summary>
        /// Finds the PID a node written by ToXmlShort (or a saved PID item) names: a known SAE or
        /// custom PID when one matches, a user-defined PID of the written kind, or else a new PID
        /// with the node's fields.
        /// </summary>
        public static PID FromXml(XmlNode node, CultureInfo cultureInfo)
        {
            if (node == null)
            {
                return null;
            }
            string typeName = GetAttribute(node, "Type");
            string name = GetAttribute(node, "Name");
            string mode = GetAttribute(node, "Mode");
            string identifier = GetAttribute(node, "Identifier");
            string module = GetAttribute(node, "Module");

            if (typeName == typeof(AdvancedUserPID).Name || typeName == typeof(CombinationUserPID).Name)
            {
                PID userPID = UserPIDManager.GetPIDByName(name);
                if (userPID != null)
                {
                    return userPID;
                }
                if (typeName == typeof(CombinationUserPID).Name)
                {
                    return new CombinationUserPID(name, ParseHex(identifier), Units.Empty, null);
                }
                return new AdvancedUserPID(name, name, string.Empty, string.Empty, ParseHex(identifier), Units.Empty,
                    null, 1.0, 0.0, module, mode, identifier, null, 0, string.Empty, null, UpdatePriority.Normal);
            }

            foreach (PID known in AllPIDs)
            {
                if (known.Mode == mode && known.Identifier == identifier && (string.IsNullOrEmpty(name) || known.Name == name))
                {
                    return known;
                }
            }

            return new PID(name, mode, identifier, GetAttribute(node, "Request"), module,
                GetDouble(node, "MinimumRequestValue", 0, cultureInfo), GetDouble(node, "MaximumRequestValue", 0, cultureInfo),
                GetDouble(node, "MinimumResponseValue", 0, cultureInfo), GetDouble(node, "MaximumResponseValue", 255, cultureInfo),
                GetDouble(node, "MinimumValue", 0, cultureInfo), GetDouble(node, "MaximumValue", 255, cultureInfo),
                GetDouble(node, "Byte0ScaleFactor", 1, cultureInfo), GetDouble(node, "Byte1ScaleFactor", 0, cultureInfo),
                GetDouble(node, "Byte2ScaleFactor", 0, cultureInfo), GetDouble(node, "Byte3ScaleFactor", 0, cultureInfo),
                GetDouble(node, "ValueOffset", 0, cultureInfo), typeName);
        }

        private static string GetAttribute(XmlNode node, string name)
        {
            XmlAttribute attribute = node.Attributes == null ? null : node.Attributes[name];
            return attribute == null ? string.Empty : attribute.Value;
        }

        private static double GetDouble(XmlNode node, string name, double defaultValue, CultureInfo cultureInfo)
        {
            string text = GetAttribute(node, name);
            double value;
            return double.TryParse(text, NumberStyles.Float, cultureInfo ?? CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        /// <summary>
        /// Hex text ("0C", "7E8") as a number; 0 when empty or not hex.
        /// </summary>
        internal static int ParseHex(string text)
        {
            int value;
            if (string.IsNullOrEmpty(text) || !int.TryParse(text.Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
            {
                return 0;
            }
            return value;
        }

        public bool Equals(PID other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            return other.GetType() == GetType() && other.mode == mode && other.identifier == identifier
                && other.module == module && other.name == name && other.requestData == requestData;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as PID);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = (mode ?? string.Empty).GetHashCode();
                hash = hash * 31 + (identifier ?? string.Empty).GetHashCode();
                hash = hash * 31 + (module ?? string.Empty).GetHashCode();
                return hash * 31 + (name ?? string.Empty).GetHashCode();
            }
        }

        public override string ToString()
        {
            return Description;
        }

        #endregion
    }
}
