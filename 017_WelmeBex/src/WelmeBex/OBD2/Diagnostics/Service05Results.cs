using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace WelmeBex.OBD2
{
    /// <summary>
    /// Where an oxygen sensor sits, as PID 13 numbers them: bits 0-3 bank 1 sensors 1-4, bits
    /// 4-7 bank 2 sensors 1-4.
    /// </summary>
    public class OxygenSensorLocation
    {
        public OxygenSensorLocation(int bank, int sensor)
        {
            Bank = bank;
            Sensor = sensor;
        }

        public int Bank { get; private set; }
        public int Sensor { get; private set; }

        /// <summary>
        /// The number mode 05 requests the sensor by (1-8).
        /// </summary>
        public int Number
        {
            get { return (Bank - 1) * 4 + Sensor; }
        }

        public string Name
        {
            get { return string.Format(CultureInfo.CurrentCulture, "Bank {0} - Sensor {1}", Bank, Sensor); }
        }

        /// <summary>
        /// The sensors the bits of PID 13 name.
        /// </summary>
        public static List<OxygenSensorLocation> FromSensorsPresent(byte sensorsPresent)
        {
            List<OxygenSensorLocation> sensors = new List<OxygenSensorLocation>();
            for (int bit = 0; bit < 8; bit++)
            {
                if ((sensorsPresent & (1 << bit)) != 0)
                {
                    sensors.Add(new OxygenSensorLocation(bit / 4 + 1, bit % 4 + 1));
                }
            }
            return sensors;
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// One test result of mode 05 or 06: the measured value, its limits and whether it passed.
    /// </summary>
    public class GlobalResultItem
    {
        public GlobalResultItem(string name, string sensor, int tid, double value, double? minimum, double? maximum, string units, string ecu)
        {
            Name = name;
            Sensor = sensor;
            Tid = tid;
            Value = value;
            Minimum = minimum;
            Maximum = maximum;
            Units = units ?? string.Empty;
            ECU = ecu ?? string.Empty;
        }

        public string Name { get; private set; }
        public string Sensor { get; private set; }
        public int Tid { get; private set; }
        public double Value { get; private set; }
        public double? Minimum { get; private set; }
        public double? Maximum { get; private set; }
        public string Units { get; private set; }
        public string ECU { get; private set; }

        public string TidHexWithPrefix
        {
            get { return "0x" + Tid.ToString("X2", CultureInfo.InvariantCulture); }
        }

        public string TestValueString
        {
            get { return Format(Value); }
        }

        public string MinimumValueString
        {
            get { return Minimum.HasValue ? Format(Minimum.Value) : string.Empty; }
        }

        public string MaximumValueString
        {
            get { return Maximum.HasValue ? Format(Maximum.Value) : string.Empty; }
        }

        public bool Passed
        {
            get { return (!Minimum.HasValue || Value >= Minimum.Value) && (!Maximum.HasValue || Value <= Maximum.Value); }
        }

        public string TestStatus
        {
            get { return Passed ? WelmeBex.Resources.General.Strings.PassText : WelmeBex.Resources.General.Strings.FailText; }
        }

        /// <summary>
        /// The test and the sensor it ran on, as the oxygen-sensor results grid lists them.
        /// </summary>
        public string Description
        {
            get { return string.IsNullOrEmpty(Sensor) ? Name : Sensor + ": " + Name; }
        }

        /// <summary>
        /// The pass or fail icon, as the readiness monitors show theirs.
        /// </summary>
        public System.Drawing.Image Image
        {
            get { return Passed ? WelmeBex.OBD2.Applications.Properties.Resources.MonitorTestPass16x16 : WelmeBex.OBD2.Applications.Properties.Resources.MonitorTestFail16x16; }
        }

        private static string Format(double value)
        {
            return value.ToString("0.###", CultureInfo.CurrentCulture);
        }

        internal void ToXml(XmlWriter writer)
        {
            writer.WriteStartElement("Result");
            writer.WriteAttributeString("Name", Name);
            writer.WriteAttributeString("Sensor", Sensor);
            writer.WriteAttributeString("Tid", XmlConvert.ToString(Tid));
            writer.WriteAttributeString("Value", XmlConvert.ToString(Value));
            if (Minimum.HasValue)
            {
                writer.WriteAttributeString("Minimum", XmlConvert.ToString(Minimum.Value));
            }
            if (Maximum.HasValue)
            {
                writer.WriteAttributeString("Maximum", XmlConvert.ToString(Maximum.Value));
            }
            writer.WriteAttributeString("Units", Units);
            writer.WriteAttributeString("ECU", ECU);
            writer.WriteEndElement();
        }

        internal static GlobalResultItem FromXml(XmlNode node)
        {
            Func<string, string> text = name => node.Attributes[name] == null ? null : node.Attributes[name].Value;
            return new GlobalResultItem(text("Name"), text("Sensor"), XmlConvert.ToInt32(text("Tid") ?? "0"),
                XmlConvert.ToDouble(text("Value") ?? "0"),
                text("Minimum") == null ? (double?)null : XmlConvert.ToDouble(text("Minimum")),
                text("Maximum") == null ? (double?)null : XmlConvert.ToDouble(text("Maximum")),
                text("Units"), text("ECU"));
        }
    }

    /// <summary>
    /// The results of one mode 05 test (TID) for each sensor that reported it.
    /// </summary>
    public class Service05TestResult
    {
        public Service05TestResult(int tid, string name)
        {
            Tid = tid;
            Name = name;
            TestResults = new Dictionary<string, GlobalResultItem>();
        }

        public int Tid { get; private set; }
        public string Name { get; private set; }

        /// <summary>
        /// The result of each sensor, by sensor name.
        /// </summary>
        public Dictionary<string, GlobalResultItem> TestResults { get; private set; }

        /// <summary>
        /// The sensors that reported this test.
        /// </summary>
        public string[] ActiveChartKeys
        {
            get { return TestResults.Keys.ToArray(); }
        }
    }

    /// <summary>
    /// Oxygen sensor monitoring test results (mode 05, not on CAN): for each sensor of PID 13 and
    /// each test 01-0A the vehicle answers "45 TID sensor value minimum maximum".
    /// </summary>
    public class Service05Results
    {
        public const string ElementName = "Service05Results";
        public const string LangAttribute = "Culture";
        public const string SchemaInstanceAttribute = "Schema";
        public const string ServiceSchemaName = "OBD2Service05";

        private static readonly string[] TestNames =
        {
            null,
            "Rich to lean sensor threshold voltage",
            "Lean to rich sensor threshold voltage",
            "Low sensor voltage for switch time calculation",
            "High sensor voltage for switch time calculation",
            "Rich to lean sensor switch time",
            "Lean to rich sensor switch time",
            "Minimum sensor voltage for test cycle",
            "Maximum sensor voltage for test cycle",
            "Time between sensor transitions",
            "Sensor period"
        };

        public Service05Results(List<OxygenSensorLocation> availableSensors)
        {
            AvailableSensors = availableSensors ?? new List<OxygenSensorLocation>();
            TestResults = new List<Service05TestResult>();
        }

        public List<OxygenSensorLocation> AvailableSensors { get; private set; }
        public List<Service05TestResult> TestResults { get; private set; }

        /// <summary>
        /// Every result, test by test.
        /// </summary>
        public List<GlobalResultItem> GlobalResults
        {
            get { return TestResults.SelectMany(test => test.TestResults.Values).ToList(); }
        }

        /// <summary>
        /// The test IDs that exist (01-0A).
        /// </summary>
        public static int TestCount
        {
            get { return TestNames.Length - 1; }
        }

        /// <summary>
        /// Adds the result of a reply's data bytes after "45": TID, sensor, value, minimum,
        /// maximum. Voltages count 0.005 V, switch times 0.004 s, periods 0.04 s.
        /// </summary>
        public void AddResult(byte[] data, string ecu)
        {
            if (data.Length < 3 || data[0] < 1 || data[0] > TestCount)
            {
                return;
            }
            int tid = data[0];
            double scale;
            string units;
            if (tid <= 4 || tid == 7 || tid == 8)
            {
                scale = 0.005;
                units = WelmeBex.Resources.Units.Strings.VoltsShort;
            }
            else if (tid <= 6)
            {
                scale = 0.004;
                units = WelmeBex.Resources.Units.Strings.SecondsShort;
            }
            else
            {
                scale = 0.04;
                units = WelmeBex.Resources.Units.Strings.SecondsShort;
            }
            OxygenSensorLocation location = AvailableSensors.FirstOrDefault(sensor => sensor.Number == data[1])
                ?? new OxygenSensorLocation((data[1] - 1) / 4 + 1, (data[1] - 1) % 4 + 1);
            double? minimum = data.Length > 3 ? data[3] * scale : (double?)null;
            double? maximum = data.Length > 4 ? data[4] * scale : (double?)null;
            Service05TestResult test = TestResults.FirstOrDefault(result => result.Tid == tid);
            if (test == null)
            {
                test = new Service05TestResult(tid, TestNames[tid]);
                TestResults.Add(test);
            }
            test.TestResults[location.Name] = new GlobalResultItem(test.Name, location.Name, tid, data[2] * scale, minimum, maximum, units, ecu);
        }

        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteStartElement("Sensors");
            foreach (OxygenSensorLocation sensor in AvailableSensors)
            {
                writer.WriteStartElement("Sensor");
                writer.WriteAttributeString("Bank", XmlConvert.ToString(sensor.Bank));
                writer.WriteAttributeString("Number", XmlConvert.ToString(sensor.Sensor));
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteStartElement("Results");
            foreach (GlobalResultItem result in GlobalResults)
            {
                result.ToXml(writer);
            }
            writer.WriteEndElement();
        }

        public static Service05Results FromXml(XmlNode node, CultureInfo cultureInfo)
        {
            List<OxygenSensorLocation> sensors = new List<OxygenSensorLocation>();
            if (node["Sensors"] != null)
            {
                foreach (XmlNode sensor in node["Sensors"].ChildNodes)
                {
                    if (sensor.NodeType == XmlNodeType.Element)
                    {
                        sensors.Add(new OxygenSensorLocation(XmlConvert.ToInt32(sensor.Attributes["Bank"].Value), XmlConvert.ToInt32(sensor.Attributes["Number"].Value)));
                    }
                }
            }
            Service05Results results = new Service05Results(sensors);
            if (node["Results"] != null)
            {
                foreach (XmlNode resultNode in node["Results"].ChildNodes)
                {
                    if (resultNode.NodeType != XmlNodeType.Element)
                    {
                        continue;
                    }
                    GlobalResultItem result = GlobalResultItem.FromXml(resultNode);
                    Service05TestResult test = results.TestResults.FirstOrDefault(t => t.Tid == result.Tid);
                    if (test == null)
                    {
                        test = new Service05TestResult(result.Tid, result.Name);
                        results.TestResults.Add(test);
                    }
                    test.TestResults[result.Sensor ?? string.Empty] = result;
                }
            }
            return results;
        }
    }
}
