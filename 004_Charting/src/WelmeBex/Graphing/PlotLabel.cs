using System.Globalization;
using WelmeBex.Core.Plotting;
using WelmeBex.Utilities.Conversion.UnitConverters;
using WelmeBex.Utilities.Maths;
using WelmeBex.Utilities.Primitives;

namespace WelmeBex.Graphing
{   /// <summary>
    /// A simple class to encapsulate the text and describe the units for
    /// a graph label
    /// </summary>
    public class PlotLabel
    {
        private readonly string name;
        private string units;
        private string label;

        public PlotLabel(string name, string units)
        {
            this.name = name;
            this.units = units;
            // Until OptionalUnitData is set, the label is the bare name with no units, even though
            // units were given here.
            this.label = this.name;
        }

        public string Name => this.name;

        public string Units
        {
            set
            {
                // Changing units does not rebuild the label; it only takes effect the next time
                // OptionalUnitData is set.
                this.units = value;
            }
        }

        public string OptionalUnitData
        {
            set
            {
                // A null value leaves off the bracketed part, so "Speed", "km/h" and "GPS" gives
                // "Speed km/h [GPS]", and null gives "Speed km/h".
                if (value != null)
                {
                    this.label = this.name + " " + this.units + " [" + value + "]";
                }
                else
                {
                    this.label = this.name + " " + this.units;
                }
            }
        }

        public string Label => this.label;

        /// <summary>
        /// Serialize the label settings to XML by writing into the provided XmlWriter
        /// </summary>
        /// <param name="writer">Xml writer being used</param>
        /// <param name="cultureInfo">Culture info to be used when serializing double</param>
        public void ToXml(System.Xml.XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteStartElement("plotLabel");

            writer.WriteElementString("name", this.name);
            writer.WriteElementString("units", this.units);
            // The "optionalUnits" element holds the whole composed label, not the optional unit
            // text by itself.
            writer.WriteElementString("optionalUnits", this.label);
            writer.WriteEndElement();
        }
    }
}
