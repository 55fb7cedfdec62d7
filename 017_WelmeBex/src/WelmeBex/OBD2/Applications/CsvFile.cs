/*
 * The CSV data log of a recording. Each PID value and fuel figure accepted while CSV logging is on
 * becomes one line (time, item, value, units) in the order they arrive, with values in the unit
 * system set before the recording. Save writes a header line and the lines to a file and starts
 * an empty log.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using WelmeBex.Resources;
using WelmeBex.Utilities;
using WelmeBex.Utilities.Fuel;

namespace WelmeBex.OBD2.Applications
{
    public class CsvFile
    {
        public const string Extension = "csv";
        private const string Header = "Time,Item,Value,Units";
        private const string TimeFormat = "yyyy-MM-dd HH:mm:ss.fff";

        private readonly List<string> lines = new List<string>();
        private readonly object linesLock = new object();
        private UnitSystem unitSystem;

        public UnitSystem UnitSystem
        {
            get { return unitSystem; }
            set { unitSystem = value; }
        }

        /// <summary>
        /// True when nothing was logged since the last Save.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                lock (linesLock)
                {
                    return lines.Count == 0;
                }
            }
        }

        public void UpdateEntry(PIDResponse response)
        {
            AddLine(response.Time, response.PID.Name, response.GetValue(unitSystem), response.Units.GetName(unitSystem));
        }

        /// <summary>
        /// The fuel calculator gives its figures in English units; they are logged in the log's
        /// unit system.
        /// </summary>
        public void UpdateEntry(FuelDisplayType fuelDisplayType, DateTime time, double value)
        {
            string units;
            double converted = FuelCalculator.ConvertUnits(fuelDisplayType, value, unitSystem, out units);
            AddLine(time, fuelDisplayType.GetDescription(), converted, units);
        }

        /// <summary>
        /// Writes the log to the file and empties it.
        /// </summary>
        public void Save(string fileName)
        {
            string[] logged;
            lock (linesLock)
            {
                logged = lines.ToArray();
                lines.Clear();
            }
            using (StreamWriter writer = new StreamWriter(fileName, false, Encoding.UTF8))
            {
                writer.WriteLine(Header);
                foreach (string line in logged)
                {
                    writer.WriteLine(line);
                }
            }
        }

        private void AddLine(DateTime time, string item, double value, string units)
        {
            string line = string.Join(",", new string[]
            {
                time.ToString(TimeFormat, CultureInfo.InvariantCulture),
                Quote(item),
                value.ToString(CultureInfo.InvariantCulture),
                Quote(units)
            });
            lock (linesLock)
            {
                lines.Add(line);
            }
        }

        /// <summary>
        /// Text with a comma, quote or line break is quoted, its quotes doubled.
        /// </summary>
        private static string Quote(string text)
        {
            if (text == null)
            {
                return string.Empty;
            }
            if (text.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
            {
                return "\"" + text.Replace("\"", "\"\"") + "\"";
            }
            return text;
        }
    }
}
