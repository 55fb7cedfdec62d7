using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;

namespace WelmeBex.OBD2
{
    /// <summary>
    /// A value and the ECU that reported it.
    /// </summary>
    public class ECUValueString
    {
        public ECUValueString(string ecu, string value)
        {
            ECU = ecu ?? string.Empty;
            Value = value ?? string.Empty;
        }

        public string ECU { get; private set; }
        public string Value { get; private set; }

        public override string ToString()
        {
            return Value;
        }
    }

    /// <summary>
    /// One in-use performance tracking counter (mode 09 info type 08 or 0B).
    /// </summary>
    public class InPerformanceTrackingCounter
    {
        public InPerformanceTrackingCounter(string name, string ecu, int value)
        {
            Name = name;
            ECU = ecu ?? string.Empty;
            Value = value;
        }

        public string Name { get; private set; }
        public string ECU { get; private set; }
        public int Value { get; private set; }
    }

    /// <summary>
    /// The in-use performance tracking counters of every ECU that reported them.
    /// </summary>
    public class InPerformanceTrackingCounters : IEnumerable<InPerformanceTrackingCounter>
    {
        /// <summary>
        /// The counters of info type 08 (spark ignition), two bytes each, in order.
        /// </summary>
        private static readonly string[] SparkCounterNames =
        {
            "OBDCOND", "IGNCNTR", "CATCOMP1", "CATCOND1", "CATCOMP2", "CATCOND2", "O2SCOMP1", "O2SCOND1",
            "O2SCOMP2", "O2SCOND2", "EGRCOMP", "EGRCOND", "AIRCOMP", "AIRCOND", "EVAPCOMP", "EVAPCOND",
            "SO2SCOMP1", "SO2SCOND1", "SO2SCOMP2", "SO2SCOND2"
        };

        /// <summary>
        /// The counters of info type 0B (compression ignition).
        /// </summary>
        private static readonly string[] CompressionCounterNames =
        {
            "OBDCOND", "IGNCNTR", "HCCATCOMP", "HCCATCOND", "NCATCOMP", "NCATCOND", "NADSCOMP", "NADSCOND",
            "PMCOMP", "PMCOND", "EGSCOMP", "EGSCOND", "EGRCOMP", "EGRCOND", "BPCOMP", "BPCOND", "FUELCOMP", "FUELCOND"
        };

        private readonly List<InPerformanceTrackingCounter> counters = new List<InPerformanceTrackingCounter>();

        /// <summary>
        /// Adds the counters of one ECU's reply data (the bytes after the item count).
        /// </summary>
        public void Add(byte[] data, string ecu, bool compressionIgnition)
        {
            string[] names = compressionIgnition ? CompressionCounterNames : SparkCounterNames;
            for (int index = 0; index < names.Length && index * 2 + 1 < data.Length; index++)
            {
                counters.Add(new InPerformanceTrackingCounter(names[index], ecu, (data[index * 2] << 8) | data[index * 2 + 1]));
            }
        }

        internal void Add(InPerformanceTrackingCounter counter)
        {
            counters.Add(counter);
        }

        public int Count
        {
            get { return counters.Count; }
        }

        public IEnumerator<InPerformanceTrackingCounter> GetEnumerator()
        {
            return counters.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// The vehicle's identity from mode 09: VIN (info type 02), calibration IDs (04),
    /// calibration verification numbers (06) and ECU names (0A).
    /// </summary>
    public class VehicleInformation
    {
        public VehicleInformation(string vin, IEnumerable<ECUValueString> calibrationIds,
            IEnumerable<ECUValueString> calibrationVerificationNumbers, IEnumerable<ECUValueString> ecuNames)
        {
            VehicleIdentificationNumber = vin ?? string.Empty;
            CalibrationIds = (calibrationIds ?? Enumerable.Empty<ECUValueString>()).ToList();
            CalibrationVerificationNumbers = (calibrationVerificationNumbers ?? Enumerable.Empty<ECUValueString>()).ToList();
            ECUNames = (ecuNames ?? Enumerable.Empty<ECUValueString>()).ToList();
        }

        public string VehicleIdentificationNumber { get; private set; }
        public List<ECUValueString> CalibrationIds { get; private set; }
        public List<ECUValueString> CalibrationVerificationNumbers { get; private set; }
        public List<ECUValueString> ECUNames { get; private set; }

        /// <summary>
        /// The text of ASCII data bytes, without padding (00 and FF bytes) and surrounding blanks.
        /// </summary>
        public static string DecodeText(byte[] data)
        {
            StringBuilder text = new StringBuilder();
            foreach (byte b in data)
            {
                if (b >= 0x20 && b < 0x7F)
                {
                    text.Append((char)b);
                }
            }
            return text.ToString().Trim();
        }

        /// <summary>
        /// The texts of a reply that holds several fixed-length items (calibration IDs: 16
        /// characters each).
        /// </summary>
        public static List<string> DecodeTexts(byte[] data, int itemLength)
        {
            List<string> texts = new List<string>();
            for (int index = 0; index + itemLength <= data.Length; index += itemLength)
            {
                string text = DecodeText(data.Skip(index).Take(itemLength).ToArray());
                if (text.Length > 0)
                {
                    texts.Add(text);
                }
            }
            return texts;
        }

        /// <summary>
        /// Calibration verification numbers: four bytes each, shown as eight hex digits.
        /// </summary>
        public static List<string> DecodeVerificationNumbers(byte[] data)
        {
            List<string> numbers = new List<string>();
            for (int index = 0; index + 4 <= data.Length; index += 4)
            {
                numbers.Add(PIDResponse.ToHex(data.Skip(index).Take(4).ToArray()));
            }
            return numbers;
        }
    }

    /// <summary>
    /// The results of a mode 09 read: the vehicle information and the in-use performance
    /// tracking counters.
    /// </summary>
    public class Service09Results
    {
        public Service09Results(VehicleInformation vehicleInformation, InPerformanceTrackingCounters trackingCounters)
        {
            VehicleInformation = vehicleInformation;
            TrackingCounters = trackingCounters ?? new InPerformanceTrackingCounters();
        }

        public VehicleInformation VehicleInformation { get; private set; }
        public InPerformanceTrackingCounters TrackingCounters { get; private set; }

        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteElementString("VIN", VehicleInformation.VehicleIdentificationNumber);
            WriteValues(writer, "CalibrationId", VehicleInformation.CalibrationIds);
            WriteValues(writer, "CalibrationVerificationNumber", VehicleInformation.CalibrationVerificationNumbers);
            WriteValues(writer, "ECUName", VehicleInformation.ECUNames);
            foreach (InPerformanceTrackingCounter counter in TrackingCounters)
            {
                writer.WriteStartElement("Counter");
                writer.WriteAttributeString("Name", counter.Name);
                writer.WriteAttributeString("ECU", counter.ECU);
                writer.WriteAttributeString("Value", counter.Value.ToString(CultureInfo.InvariantCulture));
                writer.WriteEndElement();
            }
        }

        public static Service09Results FromXml(XmlNode node, CultureInfo cultureInfo)
        {
            Func<string, List<ECUValueString>> values = name => node.ChildNodes.Cast<XmlNode>()
                .Where(child => child.Name == name)
                .Select(child => new ECUValueString(child.Attributes["ECU"] == null ? string.Empty : child.Attributes["ECU"].Value, child.InnerText))
                .ToList();
            InPerformanceTrackingCounters counters = new InPerformanceTrackingCounters();
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "Counter")
                {
                    counters.Add(new InPerformanceTrackingCounter(child.Attributes["Name"].Value, child.Attributes["ECU"].Value,
                        int.Parse(child.Attributes["Value"].Value, CultureInfo.InvariantCulture)));
                }
            }
            string vin = node["VIN"] == null ? string.Empty : node["VIN"].InnerText;
            return new Service09Results(new VehicleInformation(vin, values("CalibrationId"), values("CalibrationVerificationNumber"), values("ECUName")), counters);
        }

        private static void WriteValues(XmlWriter writer, string name, IEnumerable<ECUValueString> values)
        {
            foreach (ECUValueString value in values)
            {
                writer.WriteStartElement(name);
                writer.WriteAttributeString("ECU", value.ECU);
                writer.WriteString(value.Value);
                writer.WriteEndElement();
            }
        }
    }
}
