/*
 * Holds two chart grid switches, major and minor, and raises SettingsChanged whenever a property
 * setter actually changes one of them. ToXml writes each switch as its own child element holding
 * "True" or "False", and FromXml reads those same elements back into a new instance. Apply copies
 * both values from another instance.
 */
namespace WelmeBex.Interfaces.Plotting
{
    using System;
    using System.Xml;
    using System.Globalization;

    public class GridSettings
    {
        /// <summary>
        /// Only code in the same assembly can create instances; new settings start with the major
        /// grid shown and the minor grid hidden.
        /// </summary>
        internal GridSettings()
        {
            this.majorGridEnabled = true;
            this.minorGridEnabled = false;
        }

        // ------------------------------------------------------------------------------------

        public bool MajorGridEnabled
        {
            get
            {
                return this.majorGridEnabled;
            }

            set
            {
                // Setting the value it already has does nothing, so listeners see one event per
                // real change.
                if (this.majorGridEnabled != value)
                {
                    this.majorGridEnabled = value;
                    this.OnSettingsChanged(EventArgs.Empty);
                }
            }
        }

        // ------------------------------------------------------------------------------------

        public bool MinorGridEnabled
        {
            get
            {
                return this.minorGridEnabled;
            }

            set
            {
                if (this.minorGridEnabled != value)
                {
                    this.minorGridEnabled = value;
                    this.OnSettingsChanged(EventArgs.Empty);
                }
            }
        }

        // ------------------------------------------------------------------------------------

        public void Apply(GridSettings gridSettings)
        {
            // Writes the fields rather than the properties, so copying values this way never
            // raises SettingsChanged, even when the values differ.
            this.majorGridEnabled = gridSettings.majorGridEnabled;
            this.minorGridEnabled = gridSettings.minorGridEnabled;
        }

        // ------------------------------------------------------------------------------------

        public static GridSettings FromXml(XmlNode node, CultureInfo cultureInfo)
        {
            GridSettings gridSettings = new GridSettings();

            // Looks up the child element by name; Boolean.Parse accepts "True" or "False" in any
            // case and throws FormatException on other text.
            gridSettings.majorGridEnabled = Boolean.Parse(node["MajorGridEnabled"].InnerText);
            gridSettings.minorGridEnabled = Boolean.Parse(node["MinorGridEnabled"].InnerText);

            return gridSettings;
        }

        // ------------------------------------------------------------------------------------

        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteStartElement("MajorGridEnabled");
            // bool.ToString gives "True" or "False", which is the form that FromXml parses back.
            writer.WriteString(this.majorGridEnabled.ToString());
            writer.WriteEndElement();      

            writer.WriteStartElement("MinorGridEnabled");
            writer.WriteString(this.minorGridEnabled.ToString());
            writer.WriteEndElement();      
        }

        // ------------------------------------------------------------------------------------

        // Event handling
        public event System.EventHandler SettingsChanged;

        protected void OnSettingsChanged(System.EventArgs e)
        {
            // Copying the delegate to a local first means a handler removed by another thread
            // between the null check and the call cannot leave a null to invoke.
            System.EventHandler h = SettingsChanged;

            if ((h != null))
            {
                h(this, e);
            }
        }

        // ------------------------------------------------------------------------------------

        private bool majorGridEnabled;
        private bool minorGridEnabled;

    }
}
