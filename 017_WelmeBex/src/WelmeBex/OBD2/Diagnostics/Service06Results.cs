using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using UnitNames = WelmeBex.Resources.Units.Strings;

namespace WelmeBex.OBD2
{
    /// <summary>
    /// On-board monitoring test results (mode 06). On CAN each monitor (MID) answers "46" and
    /// then 9 bytes per test: MID, TID, unit and scaling ID (SAE J1979 appendix E), value, minimum
    /// and maximum (two bytes each); MIDs 00, 20, 40... only list the supported MIDs.
    /// Other protocols answer per test ID
    /// "46 TID CID value limit", where bit 7 of the component ID tells a minimum limit from a
    /// maximum one; those values are unscaled.
    /// </summary>
    public class Service06Results : IEnumerable<GlobalResultItem>
    {
        private readonly List<GlobalResultItem> testResults = new List<GlobalResultItem>();

        public Service06Results()
        {
        }

        public List<GlobalResultItem> TestResults
        {
            get { return testResults; }
        }

        public int Count
        {
            get { return testResults.Count; }
        }

        /// <summary>
        /// Adds the tests of one CAN reply; data are the bytes after "46": 9 bytes a test (MID,
        /// TID, unit and scaling ID, value, minimum, maximum).
        /// </summary>
        public void AddCANResult(byte[] data, string ecu)
        {
            for (int index = 0; index + 9 <= data.Length; index += 9)
            {
                int mid = data[index];
                if (mid % 0x20 == 0)
                {
                    continue;
                }
                int tid = data[index + 1];
                string units;
                Func<int, double> scale = GetScaling(data[index + 2], out units);
                Func<int, int> raw = offset => (data[index + offset] << 8) | data[index + offset + 1];
                string monitor = GetMonitorName(mid);
                string name = string.Format(CultureInfo.InvariantCulture, "{0} - TID {1:X2}", monitor, tid);
                testResults.Add(new GlobalResultItem(name, monitor, tid, scale(raw(3)), scale(raw(5)), scale(raw(7)), units, ecu));
            }
        }

        /// <summary>
        /// Adds the test of one non-CAN reply; data are the bytes after "46" (TID, CID, value,
        /// limit).
        /// </summary>
        public void AddResult(byte[] data, string ecu)
        {
            if (data.Length < 6 || data[0] % 0x20 == 0)
            {
                return;
            }
            int tid = data[0];
            int cid = data[1];
            double value = (data[2] << 8) | data[3];
            double limit = (data[4] << 8) | data[5];
            bool isMinimum = (cid & 0x80) != 0;
            string name = string.Format(CultureInfo.InvariantCulture, "TID {0:X2} - CID {1:X2}", tid, cid & 0x7F);
            testResults.Add(new GlobalResultItem(name, string.Empty, tid, value,
                isMinimum ? limit : (double?)null, isMinimum ? (double?)null : limit, string.Empty, ecu));
        }

        /// <summary>
        /// The name of an on-board monitor ID (SAE J1979 appendix D).
        /// </summary>
        public static string GetMonitorName(int mid)
        {
            if (mid >= 0x01 && mid <= 0x10)
            {
                return string.Format(CultureInfo.InvariantCulture, "Oxygen sensor monitor bank {0} - sensor {1}", (mid - 1) / 4 + 1, (mid - 1) % 4 + 1);
            }
            if (mid >= 0x21 && mid <= 0x24)
            {
                return "Catalyst monitor bank " + (mid - 0x20);
            }
            if (mid >= 0x31 && mid <= 0x34)
            {
                return "EGR monitor bank " + (mid - 0x30);
            }
            if (mid >= 0x35 && mid <= 0x38)
            {
                return "VVT monitor bank " + (mid - 0x34);
            }
            if (mid >= 0x39 && mid <= 0x3D)
            {
                string[] evap = { "EVAP monitor (cap off / 0.150\")", "EVAP monitor (0.090\")", "EVAP monitor (0.040\")", "EVAP monitor (0.020\")", "Purge flow monitor" };
                return evap[mid - 0x39];
            }
            if (mid >= 0x41 && mid <= 0x50)
            {
                return string.Format(CultureInfo.InvariantCulture, "Oxygen sensor heater monitor bank {0} - sensor {1}", (mid - 0x41) / 4 + 1, (mid - 0x41) % 4 + 1);
            }
            if (mid >= 0x61 && mid <= 0x64)
            {
                return "Heated catalyst monitor bank " + (mid - 0x60);
            }
            if (mid >= 0x71 && mid <= 0x74)
            {
                return "Secondary air monitor " + (mid - 0x70);
            }
            if (mid >= 0x81 && mid <= 0x84)
            {
                return "Fuel system monitor bank " + (mid - 0x80);
            }
            if (mid == 0xA1)
            {
                return "Misfire monitor general data";
            }
            if (mid >= 0xA2 && mid <= 0xAD)
            {
                return "Misfire cylinder " + (mid - 0xA1) + " data";
            }
            return string.Format(CultureInfo.InvariantCulture, "Monitor {0:X2}", mid);
        }

        /// <summary>
        /// The rule that turns a raw two-byte value into the unit a scaling ID names (a part of
        /// SAE J1979 appendix E; IDs 0x80 and up read the value as signed). Unknown IDs give the
        /// raw value.
        /// </summary>
        public static Func<int, double> GetScaling(int scalingId, out string units)
        {
            bool signed = scalingId >= 0x80;
            double factor = 1.0;
            double offset = 0.0;
            units = string.Empty;
            switch (scalingId & 0x7F)
            {
                case 0x01: break;
                case 0x02: factor = 0.1; break;
                case 0x03: factor = 0.01; break;
                case 0x04: factor = 0.001; break;
                case 0x05: factor = 0.0000305; break;
                case 0x06: factor = 0.000305; break;
                case 0x07: factor = 0.25; units = UnitNames.RPM; break;
                case 0x08: factor = 0.01; units = UnitNames.KilometersPerHourShort; break;
                case 0x09: units = UnitNames.KilometersPerHourShort; break;
                case 0x0A: factor = 0.122; units = "mV"; break;
                case 0x0B: factor = 0.001; units = UnitNames.VoltsShort; break;
                case 0x0C: factor = 0.01; units = UnitNames.VoltsShort; break;
                case 0x0D: factor = 0.00390625; units = UnitNames.MilliAmpsShort; break;
                case 0x0E: factor = 0.001; units = UnitNames.AmpsShort; break;
                case 0x0F: factor = 0.01; units = UnitNames.AmpsShort; break;
                case 0x10: units = "ms"; break;
                case 0x11: factor = 0.1; units = UnitNames.SecondsShort; break;
                case 0x12: units = UnitNames.SecondsShort; break;
                case 0x14: units = UnitNames.Ohm; break;
                case 0x15: units = UnitNames.KiloOhm; break;
                case 0x16: factor = 0.1; offset = signed ? 0.0 : -40.0; units = UnitNames.CelsiusShort; break;
                case 0x17: factor = 0.01; units = UnitNames.KiloPascalShort; break;
                case 0x18: factor = 0.0117; units = UnitNames.KiloPascalShort; break;
                case 0x19: factor = 0.079; units = UnitNames.KiloPascalShort; break;
                case 0x1A: units = UnitNames.KiloPascalShort; break;
                case 0x1B: factor = 10; units = UnitNames.KiloPascalShort; break;
                case 0x1C: factor = 0.01; units = UnitNames.DegreesShort; break;
                case 0x1D: factor = 0.5; units = UnitNames.DegreesShort; break;
                case 0x1E: factor = 0.0000305; units = UnitNames.Lambda; break;
                case 0x1F: factor = 0.05; units = UnitNames.AirToFuelRatio; break;
                case 0x20: factor = 0.0039062; break;
                case 0x22: units = UnitNames.HertzShort; break;
                case 0x24: units = UnitNames.Counts; break;
                case 0x25: units = UnitNames.KilometersShort; break;
                case 0x26: factor = 0.1; units = "mV/ms"; break;
                case 0x27: factor = 0.01; units = UnitNames.GramsPerSecondShort; break;
                case 0x28: units = UnitNames.GramsPerSecondShort; break;
                case 0x29: factor = 0.25; units = "Pa/s"; break;
                case 0x2B: units = UnitNames.Switches; break;
                case 0x2C: factor = 0.01; units = UnitNames.GramsPerCylinderShort; break;
                case 0x2D: factor = 0.01; units = UnitNames.MilligramsPerStroke; break;
                case 0x2F: factor = 0.01; units = "%"; break;
                case 0x30: factor = 0.001526; units = "%"; break;
                case 0x31: factor = 0.001; units = UnitNames.LitersShort; break;
                case 0x34: units = UnitNames.MinutesShort; break;
                case 0x3D: factor = 0.01; units = UnitNames.MilliAmpsShort; break;
                case 0x7E: factor = 0.25; units = UnitNames.PascalShort; break;
            }
            return raw => (signed ? (short)raw : raw) * factor + offset;
        }

        public IEnumerator<GlobalResultItem> GetEnumerator()
        {
            return testResults.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteStartElement("Results");
            foreach (GlobalResultItem result in testResults)
            {
                result.ToXml(writer);
            }
            writer.WriteEndElement();
        }

        public static Service06Results FromXml(XmlNode node, CultureInfo cultureInfo)
        {
            Service06Results results = new Service06Results();
            XmlNode resultsNode = node["Results"] ?? node;
            foreach (XmlNode child in resultsNode.ChildNodes)
            {
                if (child.NodeType == XmlNodeType.Element && child.Name == "Result")
                {
                    results.testResults.Add(GlobalResultItem.FromXml(child));
                }
            }
            return results;
        }
    }
}
