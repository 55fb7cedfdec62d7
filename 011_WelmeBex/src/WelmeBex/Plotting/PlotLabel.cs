/*
 * Holds the name and units text for one plot axis and joins them, with an optional extra unit
 * note, into a display label. ToXml and FromXml save and restore only the name and units, as Name
 * and Units child elements.
 */
#region Using Directives

using System.Globalization;
using System.Xml;

#endregion Using Directives

namespace WelmeBex.Plotting
{
    /// <summary>
    /// Stores parameters that are used when labeling plots.
    /// </summary>
    public class PlotLabel
    {
        private string mName;
        private string mUnits;
        /// <summary>
        /// Not set by the constructor and not saved by ToXml, so it stays null after construction
        /// or loading until it is assigned.
        /// </summary>
        private string mOptionalUnitData;

        /// <summary>
        /// Initializes a new instance of the PlotLabel class.
        /// </summary>
        /// <param name="name">Name of the data being ploted.</param>
        /// <param name="units">Units of the data being ploted.</param>
        public PlotLabel(string name, string units)
        {
            mName = name;
            mUnits = units;
        }

        #region Properties

        /// <summary>
        /// Gets the name of the data being ploted.
        /// </summary>
        public string Name
        {
            get { return mName; }
        }

        /// <summary>
        /// Gets or sets the units of the data being ploted.
        /// </summary>
        public string Units
        {
            get { return mUnits; }
            set { mUnits = value; }
        }

        /// <summary>
        /// Gets or sets optional unit data associated with this PlotData.
        /// </summary>
        public string OptionalUnitData
        {
            get { return mOptionalUnitData; }
            set { mOptionalUnitData = value; }
        }

        /// <summary>
        /// The lowest and highest value the data can take and the tick step for them, in the
        /// label's units; NaN (the default) when not known, and the axis then fits the data.
        /// </summary>
        public double MinScaleValue { get; set; } = double.NaN;

        public double MaxScaleValue { get; set; } = double.NaN;

        public double StepSize { get; set; } = double.NaN;

        /// <summary>
        /// Gets the total label used to describe the data.
        /// </summary>
        public string Label
        {
            get
            {
                // A null and an empty string count the same here, so units loaded as empty text
                // behave like units never set.
                bool hasUnits = !string.IsNullOrEmpty(mUnits);
                bool hasOptionalUnitData = !string.IsNullOrEmpty(mOptionalUnitData);

                if (!hasUnits)
                {
                    // Without units, the optional data is dropped as well, even if it is set.
                    return mName;
                }
                else if (!hasOptionalUnitData)
                {
                    return string.Format("{0} ({1})", mName, mUnits);
                }
                else
                {
                    // For name "Speed", units "km/h" and optional data "avg" this gives "Speed
                    // (km/h) (avg)"; without the optional data the previous branch gives "Speed
                    // (km/h)".
                    return string.Format("{0} ({1}) ({2})", mName, mUnits, mOptionalUnitData);
                }
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// A value as shown with this label, rounded to the given decimals; the data is already
        /// in the label's units.
        /// </summary>
        public double FindDisplayValue(double value, int decimals)
        {
            return System.Math.Round(value, decimals);
        }

        /// <summary>
        /// The units text shown beside a value.
        /// </summary>
        public string FindDisplayUnits()
        {
            return mUnits;
        }

        /// <summary>
        /// Writes the PlotLabel as XML.
        /// </summary>
        /// <param name="writer">The XML writer to use to store the object.</param>
        /// <param name="cultureInfo">The culture information to use when storing the object.</param>
        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            // Name
            writer.WriteStartElement("Name");
            writer.WriteString(mName);
            writer.WriteEndElement();

            // Units
            writer.WriteStartElement("Units");
            // A null mUnits writes an empty Units element, which FromXml reads back as an empty
            // string.
            writer.WriteString(mUnits);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads the PlotLabel from XML.
        /// </summary>
        /// <param name="xmlNode">The XML node where the data is stored.</param>
        /// <param name="cultureInfo">The culture information, to make sure the
        /// numbers are interpeted correctly.</param>
        public static PlotLabel FromXml(XmlNode xmlNode, CultureInfo cultureInfo)
        {
            // If the Name or Units element is missing, the value stays an empty string rather than
            // null.
            string name = string.Empty;
            string units = string.Empty;

            foreach (XmlNode childNode in xmlNode.ChildNodes)
            {
                switch (childNode.Name)
                {
                    case "Name":
                        name = childNode.InnerText;
                        break;
                    case "Units":
                        units = childNode.InnerText;
                        break;
                }
            }

            // Unknown child elements are skipped and OptionalUnitData is not restored, so it is
            // null on the loaded label.
            PlotLabel plotLabel = new PlotLabel(name, units);            

            return plotLabel;
        }

        #endregion Methods
    }
}
