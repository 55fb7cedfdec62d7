/*
 * The rows of the PID monitor grid (PIDMonitorData): the name, description, current value and
 * units of one reading, with the minimum, maximum and average of the values seen since the row
 * was made. PIDMeasurement follows one PID's responses, FuelMeasurement one fuel figure; a row
 * read back from a saved grid file holds the texts it was saved with.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Xml;
using WelmeBex.Resources;
using WelmeBex.Utilities;
using WelmeBex.Utilities.Fuel;

namespace WelmeBex.OBD2.Applications
{
    public class DataGridMeasurement
    {
        private RunningMean mean = new RunningMean();
        private RunningMinMax minMax = new RunningMinMax();

        protected DataGridMeasurement()
        {
        }

        public string Name { get; protected set; }
        public string Description { get; protected set; }
        public string Value { get; protected set; }
        public string Units { get; protected set; }
        public string Minimum { get; protected set; }
        public string Maximum { get; protected set; }
        public string Average { get; protected set; }

        /// <summary>
        /// Shows a new value and adds it to the minimum, maximum and average.
        /// </summary>
        protected void AddSample(double value, string valueText)
        {
            mean.AddSample(value);
            minMax.AddSample(value);
            Value = valueText;
            Minimum = Format(minMax.Min);
            Maximum = Format(minMax.Max);
            Average = Format(mean.Mean);
        }

        protected static string Format(double value)
        {
            return value.ToString("0.###", CultureInfo.CurrentCulture);
        }

        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteElementString("Name", Name);
            writer.WriteElementString("Description", Description);
            writer.WriteElementString("Value", Value);
            writer.WriteElementString("Units", Units);
            writer.WriteElementString("Minimum", Minimum);
            writer.WriteElementString("Maximum", Maximum);
            writer.WriteElementString("Average", Average);
        }

        /// <summary>
        /// Reads back a row that ToXml wrote; a node without a name gives null.
        /// </summary>
        public static DataGridMeasurement FromXml(XmlNode node, CultureInfo cultureInfo, ScanTool scanTool)
        {
            if (node["Name"] == null)
                return null;
            DataGridMeasurement measurement = new DataGridMeasurement();
            measurement.Name = node["Name"].InnerText;
            measurement.Description = node["Description"]?.InnerText;
            measurement.Value = node["Value"]?.InnerText;
            measurement.Units = node["Units"]?.InnerText;
            measurement.Minimum = node["Minimum"]?.InnerText;
            measurement.Maximum = node["Maximum"]?.InnerText;
            measurement.Average = node["Average"]?.InnerText;
            return measurement;
        }

        public static int CompareByName(DataGridMeasurement row1, DataGridMeasurement row2)
        {
            return string.Compare(row1.Name, row2.Name, StringComparison.CurrentCulture);
        }

        public static int CompareByDescription(DataGridMeasurement row1, DataGridMeasurement row2)
        {
            return string.Compare(row1.Description, row2.Description, StringComparison.CurrentCulture);
        }
    }

    /// <summary>
    /// A row following one PID; each new response is shown in the response's own unit system.
    /// </summary>
    public class PIDMeasurement : DataGridMeasurement
    {
        private GenericPIDResponse pidResponse;

        public PIDMeasurement(GenericPIDResponse pidResponse)
        {
            Name = pidResponse.PID.Name;
            Description = pidResponse.PID.Description;
            PIDResponse = pidResponse;
        }

        [Browsable(false)]
        public GenericPIDResponse PIDResponse
        {
            get { return pidResponse; }
            set
            {
                pidResponse = value;
                Units = value.Unit;
                AddSample(value.GetValue(value.UnitSystem), value.ValueAsString);
            }
        }
    }

    /// <summary>
    /// A row following one fuel figure, which the fuel calculator gives in English units; it is
    /// shown in the scan tool's unit system.
    /// </summary>
    public class FuelMeasurement : DataGridMeasurement
    {
        private FuelDisplayType fuelDisplayType;
        private ScanTool scanTool;

        public FuelMeasurement(FuelDisplayType fuelDisplayType, ScanTool scanTool)
        {
            this.fuelDisplayType = fuelDisplayType;
            this.scanTool = scanTool;
            Name = fuelDisplayType.GetDescription();
            Description = Name;
        }

        public double ValueEnglish
        {
            set
            {
                string units;
                double converted = FuelCalculator.ConvertUnits(fuelDisplayType, value, scanTool.UnitSystem, out units);
                Units = units;
                AddSample(converted, Format(converted));
            }
        }
    }
}
