using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using WelmeBex.OBD2.Metadata;

namespace WelmeBex.OBD2
{
    /// <summary>
    /// The readiness of the emission monitors, decoded from the four bytes A B C D of mode 01 PID
    /// 01 (SAE J1979): A bit 7 is the MIL, A bits 0-6 the number of stored codes; B bit 3 tells a
    /// compression (diesel) engine from a spark one, B bits 0-2 the continuous monitors supported
    /// and B bits 4-6 those not yet complete; C the non-continuous monitors supported and D those
    /// not yet complete.
    /// </summary>
    public class MonitorStatusInfo
    {
        private const string XmlElementName = "MonitorStatus";

        private readonly byte[] data;
        private readonly MonitorStatus monitorStatus;

        public MonitorStatusInfo(byte[] data)
        {
            if (data == null || data.Length < 4)
            {
                throw new ArgumentException("Monitor status needs four data bytes.", "data");
            }
            this.data = data.Take(4).ToArray();
            this.monitorStatus = new MonitorStatus(this.data);
        }

        public bool MILOn
        {
            get { return (data[0] & 0x80) != 0; }
        }

        public string MILStatus
        {
            get { return MILOn ? WelmeBex.Resources.General.Strings.OnText : WelmeBex.Resources.General.Strings.OffText; }
        }

        public int NumberOfTroubleCodes
        {
            get { return data[0] & 0x7F; }
        }

        public bool IsCompressionIgnition
        {
            get { return (data[1] & 0x08) != 0; }
        }

        public MonitorStatus MonitorStatus
        {
            get { return monitorStatus; }
        }

        /// <summary>
        /// The monitors the vehicle supports.
        /// </summary>
        public List<TestStatus> SupportedMonitors
        {
            get { return monitorStatus.GetTests().Where(test => test.IsAvailable).ToList(); }
        }

        /// <summary>
        /// Checks the monitors against a readiness standard. The vehicle is not ready when a
        /// supported monitor the standard requires is incomplete, or when more supported monitors
        /// are incomplete than the standard allows; each such finding is added to the reasons.
        /// </summary>
        public bool IsReady(ReadinessStandard standard, out List<string> notReadyReasons)
        {
            notReadyReasons = new List<string>();
            if (standard == null)
            {
                throw new ArgumentNullException("standard");
            }
            int notComplete = 0;
            foreach (TestStatus test in monitorStatus.GetTests())
            {
                if (!test.IsAvailable || test.IsComplete)
                {
                    continue;
                }
                notComplete++;
                if (test.IsContinuous || standard.Requires(test.Monitor))
                {
                    notReadyReasons.Add(string.Format(CultureInfo.CurrentCulture, "{0}: {1}", test.Name, WelmeBex.Resources.General.Strings.IncompleteText));
                }
            }
            if (notComplete > standard.AllowedNotComplete)
            {
                notReadyReasons.Add(string.Format(CultureInfo.CurrentCulture, "{0} > {1}: {2}",
                    notComplete, standard.AllowedNotComplete, WelmeBex.Resources.General.Strings.IncompleteText));
            }
            return notReadyReasons.Count == 0;
        }

        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteStartElement(XmlElementName);
            writer.WriteAttributeString("Data", PIDResponse.ToHex(data));
            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads what ToXml wrote: the node itself or its MonitorStatus child.
        /// </summary>
        public static MonitorStatusInfo FromXml(XmlNode node, CultureInfo cultureInfo)
        {
            XmlNode statusNode = node.Name == XmlElementName ? node : node[XmlElementName];
            if (statusNode == null || statusNode.Attributes["Data"] == null)
            {
                return null;
            }
            return new MonitorStatusInfo(PIDResponse.FromHex(statusNode.Attributes["Data"].Value));
        }
    }
}

namespace WelmeBex.OBD2.Metadata
{
    /// <summary>
    /// The emission monitors PID 01 reports on, numbered as their bits: 0-2 the continuous ones
    /// (byte B), 8-15 the non-continuous ones (bytes C and D), which differ between spark and
    /// compression engines.
    /// </summary>
    public enum Monitor
    {
        Misfire = 0,
        FuelSystem = 1,
        Components = 2,
        Catalyst = 8,
        HeatedCatalyst = 9,
        EvaporativeSystem = 10,
        SecondaryAirSystem = 11,
        AirConditioningRefrigerant = 12,
        OxygenSensor = 13,
        OxygenSensorHeater = 14,
        EGRSystem = 15,
        NMHCCatalyst = 16,
        NOxAftertreatment = 17,
        BoostPressure = 19,
        ExhaustGasSensor = 21,
        ParticulateFilter = 22,
        EGRVVTSystem = 23
    }

    /// <summary>
    /// The state of one monitor.
    /// </summary>
    public class TestStatus
    {
        public TestStatus(Monitor monitor, string name, bool isAvailable, bool isComplete, bool isContinuous)
        {
            Monitor = monitor;
            Name = name;
            IsAvailable = isAvailable;
            IsComplete = isComplete;
            IsContinuous = isContinuous;
        }

        public TestStatus(TestStatus testStatus)
            : this(testStatus.Monitor, testStatus.Name, testStatus.IsAvailable, testStatus.IsComplete, testStatus.IsContinuous)
        {
        }

        public Monitor Monitor { get; private set; }
        public string Name { get; private set; }

        /// <summary>
        /// The monitor's bit (see Monitor).
        /// </summary>
        public int Number
        {
            get { return (int)Monitor; }
        }

        public bool IsAvailable { get; private set; }
        public bool IsComplete { get; private set; }
        public bool IsContinuous { get; private set; }
    }

    /// <summary>
    /// The monitors of PID 01 bytes B, C and D.
    /// </summary>
    public class MonitorStatus
    {
        private static readonly string[] SparkNames =
        {
            "Catalyst", "Heated catalyst", "Evaporative system", "Secondary air system",
            "A/C refrigerant", "Oxygen sensor", "Oxygen sensor heater", "EGR system"
        };
        private static readonly string[] CompressionNames =
        {
            "NMHC catalyst", "NOx/SCR aftertreatment", null, "Boost pressure",
            null, "Exhaust gas sensor", "PM filter", "EGR/VVT system"
        };
        private static readonly string[] ContinuousNames = { "Misfire", "Fuel system", "Components" };

        private readonly List<TestStatus> tests = new List<TestStatus>();

        public MonitorStatus(byte[] data)
        {
            byte continuous = data[1];
            for (int bit = 0; bit < 3; bit++)
            {
                bool available = (continuous & (1 << bit)) != 0;
                tests.Add(new TestStatus((Monitor)bit, ContinuousNames[bit], available,
                    !available || (continuous & (0x10 << bit)) == 0, true));
            }
            bool compression = (continuous & 0x08) != 0;
            string[] names = compression ? CompressionNames : SparkNames;
            int firstMonitor = compression ? (int)Monitor.NMHCCatalyst : (int)Monitor.Catalyst;
            for (int bit = 0; bit < 8; bit++)
            {
                if (names[bit] == null)
                {
                    continue;
                }
                bool available = (data[2] & (1 << bit)) != 0;
                tests.Add(new TestStatus((Monitor)(firstMonitor + bit), names[bit], available,
                    !available || (data[3] & (1 << bit)) == 0, false));
            }
        }

        public IEnumerable<TestStatus> GetTests()
        {
            return tests.ToArray();
        }
    }
}
