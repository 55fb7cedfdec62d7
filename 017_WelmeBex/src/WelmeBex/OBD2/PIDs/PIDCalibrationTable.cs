using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace WelmeBex.OBD2
{
    /// <summary>
    /// The user's correction of one PID: when the vehicle reports RawValue the true value is
    /// CalibratedValue, so every value is scaled by CalibratedValue / RawValue. A zero in either
    /// leaves the values as they are.
    /// </summary>
    public class PIDCalibrationEntry
    {
        private double rawValue;
        private double calibratedValue;

        public PIDCalibrationEntry(PID pid, double rawValue, double calibratedValue)
        {
            PID = pid;
            this.rawValue = rawValue;
            this.calibratedValue = calibratedValue;
        }

        public PID PID { get; private set; }

        public string DisplayName
        {
            get { return PID.Description; }
        }

        public double RawValue
        {
            get { return rawValue; }
            set
            {
                rawValue = value;
                OnChanged();
            }
        }

        public double CalibratedValue
        {
            get { return calibratedValue; }
            set
            {
                calibratedValue = value;
                OnChanged();
            }
        }

        internal event EventHandler Changed;

        public double Apply(double value)
        {
            if (rawValue == 0 || calibratedValue == 0)
            {
                return value;
            }
            return value * calibratedValue / rawValue;
        }

        private void OnChanged()
        {
            EventHandler handler = Changed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// The calibration entries of a .cal file.
    /// </summary>
    public class PIDCalibrationTable : IEnumerable<PIDCalibrationEntry>
    {
        private readonly List<PIDCalibrationEntry> entries = new List<PIDCalibrationEntry>();

        public PIDCalibrationTable(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }

        /// <summary>
        /// True when the entries changed since the table was loaded or saved.
        /// </summary>
        public bool IsModified { get; private set; }

        /// <summary>
        /// Adds the PID's entry, or changes it when the PID has one.
        /// </summary>
        public void SetCalEntry(PID pid, double rawValue, double calibratedValue)
        {
            PIDCalibrationEntry entry = Find(pid);
            if (entry == null)
            {
                entry = new PIDCalibrationEntry(pid, rawValue, calibratedValue);
                entry.Changed += (sender, e) => IsModified = true;
                entries.Add(entry);
            }
            else
            {
                entry.RawValue = rawValue;
                entry.CalibratedValue = calibratedValue;
            }
            IsModified = true;
        }

        public void Remove(PID pid)
        {
            if (entries.RemoveAll(entry => entry.PID.Equals(pid)) > 0)
            {
                IsModified = true;
            }
        }

        public PIDCalibrationEntry Find(PID pid)
        {
            return entries.FirstOrDefault(entry => entry.PID.Equals(pid));
        }

        /// <summary>
        /// The value with the PID's correction applied (unchanged without an entry).
        /// </summary>
        public double Apply(PID pid, double value)
        {
            PIDCalibrationEntry entry = Find(pid);
            return entry == null ? value : entry.Apply(value);
        }

        public void Save(string fileName)
        {
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true };
            using (XmlWriter writer = XmlWriter.Create(fileName, settings))
            {
                writer.WriteStartElement("PIDCalibrationTable");
                foreach (PIDCalibrationEntry entry in entries)
                {
                    writer.WriteStartElement("Entry");
                    writer.WriteAttributeString("RawValue", XmlConvert.ToString(entry.RawValue));
                    writer.WriteAttributeString("CalibratedValue", XmlConvert.ToString(entry.CalibratedValue));
                    writer.WriteStartElement("PID");
                    entry.PID.ToXmlShort(writer, CultureInfo.InvariantCulture);
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            FileName = fileName;
            IsModified = false;
        }

        public static PIDCalibrationTable Load(string fileName)
        {
            PIDCalibrationTable table = new PIDCalibrationTable(fileName);
            XmlDocument document = new XmlDocument();
            document.Load(fileName);
            if (document.DocumentElement.Name != "PIDCalibrationTable")
            {
                throw new FormatException(string.Format(CultureInfo.CurrentCulture, "{0} is no calibration table.", fileName));
            }
            foreach (XmlNode node in document.GetElementsByTagName("Entry"))
            {
                PID pid = PID.FromXml(node["PID"], CultureInfo.InvariantCulture);
                if (pid != null)
                {
                    table.SetCalEntry(pid, XmlConvert.ToDouble(node.Attributes["RawValue"].Value), XmlConvert.ToDouble(node.Attributes["CalibratedValue"].Value));
                }
            }
            table.IsModified = false;
            return table;
        }

        public IEnumerator<PIDCalibrationEntry> GetEnumerator()
        {
            return entries.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
