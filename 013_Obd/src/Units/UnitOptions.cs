using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.StringDecoding;

namespace Units
{
    /// <summary>Represents a set of units in which to store and display numbers.</summary>
    public partial class UnitOptions
    {
        #region Members

        /// <summary>Name of a custom system.</summary>
        private const string Custom = "Custom";

        /// <summary>Whether the set will display the units in metric or not.</summary>
        private bool isMetric;

        /// <summary>Configured units for parameters.</summary>
        private readonly Dictionary<MeasurementUnit, string> units;

        /// <summary>Contains the name of the system.</summary>
        private string name;

        /// <summary>Whether this is one of the shared standard sets, which stay as built.</summary>
        private bool isReadOnly;

        /// <summary>Unknown text.</summary>
        private static readonly string UnknownText;

        /// <summary>Metric unit set.</summary>
        private static readonly UnitOptions Metric;

        /// <summary>Imperial unit set.</summary>
        private static readonly UnitOptions Imperial;

        /// <summary>
        /// Metric and Imperial are built from one shared parameter array, so both sets hold the
        /// same keys and differ only in their labels.
        /// </summary>
        static UnitOptions()
        {
            UnknownText = (string)StringDecoder.akvh();
            MeasurementUnit[] parameters = GetMeasurements();
            Metric = new UnitOptions(parameters, true, (string)StringDecoder.akvi());
            // The call after each set is built runs only once that set exists, so keep each one
            // after its own construction.
            Metric.MarkReadOnly();
            Imperial = new UnitOptions(parameters, false, (string)StringDecoder.akvj());
            Imperial.MarkReadOnly();
        }

        #endregion Members

        #region properties

        #region construction

        /// <summary>Initializes a new instance of the <see cref="UnitOptions" /> class.</summary>
        public UnitOptions()
            : this(GetMeasurements(), true, (string)StringDecoder.akvg()) { }

        /// <summary>Initializes a new instance of the <see cref="UnitOptions" /> class.</summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="metric">Whether the system is metric.</param>
        /// <param name="systemName">Name of the system.</param>
        private UnitOptions(MeasurementUnit[] parameters, bool metric, string systemName = "Custom")
        {
            // Set the name of the system
            name = systemName;

            // Initialize the values dictionary
            units = new Dictionary<MeasurementUnit, string>(parameters.Length + 1);

            // If the system is metric, find metric units. Otherwise find imperial units.
            if (metric)
            {
                // Dictionary.Add throws on a duplicate key, so the parameter array must hold each
                // unit only once and must not already contain Other.
                foreach (MeasurementUnit parameter in parameters)
                {
                    units.Add(parameter, UnitCatalogs.ForMeasurement(parameter).PrimaryUnit.Name);
                }

                // Add the display for an unknown unit system
                units.Add(MeasurementUnit.Other, UnitCatalog.FirstLabelKey);
            }
            else
            {
                foreach (MeasurementUnit parameter in parameters)
                {
                    units.Add(parameter, UnitCatalogs.ForMeasurement(parameter).SecondaryUnit.Name);
                }

                // Add the display for an unknown unit system
                units.Add(MeasurementUnit.Other, UnitCatalog.SecondLabelKey);
            }
        }

        /// <summary>Initializes a new instance of the <see cref="UnitOptions" /> class.</summary>
        /// <param name="parameters">The parameters.</param>
        private UnitOptions(Dictionary<MeasurementUnit, string> parameters)
        {
            // Set the name of the object
            name = (string)StringDecoder.akvg();

            // Initialize the values array
            units = new Dictionary<MeasurementUnit, string>(parameters.Count);

            // Add all the values into the array
            foreach (KeyValuePair<MeasurementUnit, string> parameter in parameters)
            {
                units.Add(parameter.Key, parameter.Value);
            }
        }

        /// <summary>Returns a string that represents this object.</summary>
        /// <returns>A <see cref="System.String" /> that represents this object.</returns>
        public override string ToString()
        {
            return name;
        }

        /// <summary>Marks a shared standard set; <see cref="Clone" /> gives a set of one's own.</summary>
        private void MarkReadOnly()
        {
            isReadOnly = true;
        }

        /// <summary>Returns every measurement but Other, which each set adds on its own.</summary>
        private static MeasurementUnit[] GetMeasurements()
        {
            return ((MeasurementUnit[])Enum.GetValues(typeof(MeasurementUnit))).Where(unit => unit != MeasurementUnit.Other).ToArray();
        }

        #endregion construction

        /// <summary>Gets the metric unit set.</summary>
        public static UnitOptions MetricSystem => Metric;

        /// <summary>Gets the imperial (English) unit set.</summary>
        public static UnitOptions EnglishSystem => Imperial;

        /// <summary>Returns the set new settings start from, the metric one.</summary>
        public static UnitOptions GetDefault()
        {
            return Metric;
        }

        /// <summary>Returns a new set with the same units.</summary>
        public UnitOptions Clone()
        {
            return new UnitOptions(units);
        }

        /// <summary>Saves the unit chosen for each measurement to an XML file.</summary>
        /// <param name="file">The file.</param>
        public void Save(string file)
        {
            XmlDocument document = new XmlDocument();
            XmlNode root = document.AppendChild(document.CreateElement(nameof(UnitOptions)));
            foreach (KeyValuePair<MeasurementUnit, string> unit in units)
            {
                root.AppendChild(document.CreateElement(unit.Key.ToString())).InnerText = unit.Value;
            }
            document.Save(file);
        }

        /// <summary>Loads a set saved by <see cref="Save" />.</summary>
        /// <param name="file">The file.</param>
        public static UnitOptions Load(string file)
        {
            XmlDocument document = new XmlDocument();
            document.Load(file);
            Dictionary<MeasurementUnit, string> units = new Dictionary<MeasurementUnit, string>();
            foreach (XmlNode node in document.DocumentElement.ChildNodes)
            {
                units.Add((MeasurementUnit)Enum.Parse(typeof(MeasurementUnit), node.Name), node.InnerText);
            }
            return new UnitOptions(units);
        }

        #endregion properties
    }
}
