/*
 * Bundles a named set of per-control themes with the shared foreground and background colors, and
 * saves the whole set to XML and reads it back. ToXml writes the name, then the three base colors,
 * then each control theme inside its own wrapper element. LoadFromXml reads the same children back
 * by element name: it builds each control theme first and then the ColorTheme that holds them.
 * Element and attribute names come from constants on ColorTheme, which keeps writer and reader in
 * step. ToXml writes no enclosing element, so the node given to LoadFromXml must be the element
 * the caller wrapped around ToXml's output.
 */
using System.Drawing;
using System.Xml;
using System.Globalization;
using App.Options;

namespace WelmeBex.OBD2.Applications
{
    /// <summary>
    /// Represents a control(s) color theme.
    /// </summary>
    public partial class ColorTheme : GradientTheme
    {
        #region Fields
        string m_name;
        /// <summary>
        /// The control themes are set only by the constructor and never reassigned. ToXml calls
        /// each one without a null check, so every theme passed to the constructor must be non-null
        /// before the set is saved.
        /// </summary>
        DigitalDisplayTheme m_digitalDisplayTheme;
        GaugeTheme m_gaugeTheme;
        LogTheme m_logTheme;
        PowerBarTheme m_powerBarTheme;
        GridTheme m_gridTheme;
        ListViewTheme m_listViewTheme;
        ButtonTheme m_buttonTheme;
        ToolStripTheme m_toolStripTheme;
        #endregion
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorTheme"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="foreColor">The fore color.</param>
        /// <param name="backColor">The back color.</param>
        /// <param name="backColor2">The back color two.</param>
        /// <param name="digitalDisplayTheme">The digital display theme.</param>
        /// <param name="gaugeTheme">The gauge theme.</param>
        /// <param name="logTheme">The log theme.</param>
        /// <param name="powerBarTheme">The power bar theme.</param>
        /// <param name="gridTheme">The grid theme.</param>
        /// <param name="buttonTheme">The button theme.</param>
        /// <param name="toolStripTheme">The tool strip theme.</param>
        /// <param name="listViewTheme">The list view theme.</param>
        public ColorTheme(string name, Color foreColor, Color backColor, Color backColor2, DigitalDisplayTheme digitalDisplayTheme, GaugeTheme gaugeTheme, LogTheme logTheme, PowerBarTheme powerBarTheme, GridTheme gridTheme, ButtonTheme buttonTheme, ToolStripTheme toolStripTheme,
            ListViewTheme listViewTheme)
            : base(foreColor, backColor, backColor2)
        {
            this.m_name = name;
            this.m_digitalDisplayTheme = digitalDisplayTheme;
            this.m_gaugeTheme = gaugeTheme;
            this.m_logTheme = logTheme;
            this.m_powerBarTheme = powerBarTheme;
            this.m_gridTheme = gridTheme;
            this.m_buttonTheme = buttonTheme;
            this.m_toolStripTheme = toolStripTheme;
            this.m_listViewTheme = listViewTheme;
        }

        #endregion
        #region public properties
        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { return this.m_name; }
        }

        /// <summary>
        /// Gets the digital display theme.
        /// </summary>
        /// <value>The digital display theme.</value>
        public DigitalDisplayTheme DigitalDisplayTheme
        {
            get { return this.m_digitalDisplayTheme; }
        }

        /// <summary>
        /// Gets the gauge theme.
        /// </summary>
        /// <value>The gauge theme.</value>
        public GaugeTheme GaugeTheme
        {
            get { return this.m_gaugeTheme; }
        }

        /// <summary>
        /// Gets the log theme.
        /// </summary>
        /// <value>The log theme.</value>
        public LogTheme LogTheme
        {
            get { return this.m_logTheme; }
        }

        /// <summary>
        /// Gets the power bar theme.
        /// </summary>
        /// <value>The power bar theme.</value>
        public PowerBarTheme PowerBarTheme
        {
            get { return this.m_powerBarTheme; }
        }

        /// <summary>
        /// Gets the grid theme.
        /// </summary>
        /// <value>The grid theme.</value>
        public GridTheme GridTheme
        {
            get { return this.m_gridTheme; }
        }

        /// <summary>
        /// Gets the list view theme.
        /// </summary>
        /// <value>The list view theme.</value>
        public ListViewTheme ListViewTheme
        {
            get { return this.m_listViewTheme; }
        }

        /// <summary>
        /// Gets the button theme.
        /// </summary>
        /// <value>The button theme.</value>
        public ButtonTheme ButtonTheme
        {
            get { return this.m_buttonTheme; }
        }

        /// <summary>
        /// Gets the tool strip theme.
        /// </summary>
        /// <value>The tool strip theme.</value>
        public ToolStripTheme ToolStripTheme
        {
            get { return this.m_toolStripTheme; }
        }
        #endregion

        #region serialization

        /// <summary>
        /// Serializes string to XML format
        /// </summary>
        /// <param name="writer">xmlWriter, XmlNode to wich attach the new elements</param>
        public override void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            // write out settings for this color theme
            writer.WriteStartElement(ColorTheme.ColorThemeNode);
            // The name is written first as plain element text; LoadFromXml finds it by element
            // name, not by position.
            writer.WriteString(this.m_name);
            writer.WriteEndElement();

            // write out Base class configuration
            base.ToXml(writer, cultureInfo);

            // write out DigitalDisplay configuration
            writer.WriteStartElement(ColorTheme.DigitalDisplayNodeName);
            // Each control theme is wrapped in its own element tagged with the Control node type,
            // and the theme writes its color elements inside that wrapper. LoadFromXml passes only
            // that wrapper element, not the whole node, to the matching theme's reader.
            writer.WriteAttributeString(ColorTheme.TypeAttributeName, HighlightTarget.Control.ToString());
            this.m_digitalDisplayTheme.ToXml(writer, cultureInfo);
            writer.WriteEndElement();

            // write out Gauge configuration
            writer.WriteStartElement(ColorTheme.GaugeNodeName);
            writer.WriteAttributeString(ColorTheme.TypeAttributeName, HighlightTarget.Control.ToString());
            this.m_gaugeTheme.ToXml(writer, cultureInfo);
            writer.WriteEndElement();

            // write out Log configuration
            writer.WriteStartElement(ColorTheme.LogNodeName);
            writer.WriteAttributeString(ColorTheme.TypeAttributeName, HighlightTarget.Control.ToString());
            this.m_logTheme.ToXml(writer, cultureInfo);
            writer.WriteEndElement();

            // write out PowerBar configuration
            writer.WriteStartElement(ColorTheme.PowerBarNodeName);
            writer.WriteAttributeString(ColorTheme.TypeAttributeName, HighlightTarget.Control.ToString());
            this.m_powerBarTheme.ToXml(writer, cultureInfo);
            writer.WriteEndElement();

            // write out Grid configuration
            writer.WriteStartElement(ColorTheme.GridNodeName);
            writer.WriteAttributeString(ColorTheme.TypeAttributeName, HighlightTarget.Control.ToString());
            this.m_gridTheme.ToXml(writer, cultureInfo);
            writer.WriteEndElement();

            // write out Button configuration
            writer.WriteStartElement(ColorTheme.ButtonNodeName);
            writer.WriteAttributeString(ColorTheme.TypeAttributeName, HighlightTarget.Control.ToString());
            // ButtonTheme and ToolStripTheme are read back through a static FromXml that returns a
            // new instance. The other themes are created empty and then filled in place.
            this.m_buttonTheme.ToXml(writer, cultureInfo);
            writer.WriteEndElement();

            // write out ToolStrip configuration
            writer.WriteStartElement(ColorTheme.ToolStripNodeName);
            writer.WriteAttributeString(ColorTheme.TypeAttributeName, HighlightTarget.Control.ToString());
            this.m_toolStripTheme.ToXml(writer, cultureInfo);
            writer.WriteEndElement();

            // write out ListView configuration
            writer.WriteStartElement(ColorTheme.ListViewNodeName);
            writer.WriteAttributeString(ColorTheme.TypeAttributeName, HighlightTarget.Control.ToString());
            this.m_listViewTheme.ToXml(writer, cultureInfo);
            writer.WriteEndElement();
        }


        /// <summary>
        /// Can deserialize an node into a ColorTheme object/
        /// </summary>
        /// <param name="xmlNode">XML node.</param>
        /// <param name="cultureInfo">Culture info.</param>
        /// <returns>ColorTheme object</returns>
        public static ColorTheme LoadFromXml(XmlNode xmlNode, CultureInfo cultureInfo)
        {
            // Get the theme name
            string name = xmlNode[ColorTheme.ColorThemeNode].InnerText;


            // A missing wrapper element makes the indexer return null, which is passed straight to
            // the theme's reader. For DigitalDisplayTheme that reaches GradientTheme.FromXml and
            // throws NullReferenceException, so each wrapper that ToXml writes is required on
            // load.
            DigitalDisplayTheme digitalDisplayTheme = new DigitalDisplayTheme();
            digitalDisplayTheme.FromXml(xmlNode[ColorTheme.DigitalDisplayNodeName], cultureInfo);

            // Because each reader receives only its own wrapper, element names such as ForeColor
            // can repeat in every theme without clashing: the indexer looks only at direct
            // children, so a theme never picks up the top-level base colors or another theme's
            // colors.
            GaugeTheme gaugeTheme = new GaugeTheme();
            gaugeTheme.FromXml(xmlNode[ColorTheme.GaugeNodeName], cultureInfo);

            LogTheme logTheme = new LogTheme();
            logTheme.FromXml(xmlNode[ColorTheme.LogNodeName], cultureInfo);

            PowerBarTheme powerBarTheme = new PowerBarTheme();
            powerBarTheme.FromXml(xmlNode[ColorTheme.PowerBarNodeName], cultureInfo);

            GridTheme gridTheme = new GridTheme();
            gridTheme.FromXml(xmlNode[ColorTheme.GridNodeName], cultureInfo);

            ButtonTheme buttonTheme = ButtonTheme.FromXml(xmlNode[ColorTheme.ButtonNodeName], cultureInfo);

            ToolStripTheme toolStripTheme = ToolStripTheme.FromXml(xmlNode[ColorTheme.ToolStripNodeName], cultureInfo);

            ListViewTheme listViewTheme = new ListViewTheme();
            listViewTheme.FromXml(xmlNode[ColorTheme.ListViewNodeName], cultureInfo);

            // The three colors passed here are overwritten by the FromXml call below.
            // GradientTheme.FromXml reads ForeColor, BackColor and BackColor2 from the direct
            // children of xmlNode, which is where base.ToXml wrote them, next to the name element.
            // A file missing any of the three throws instead of keeping these values.
            ColorTheme newColorTheme = new ColorTheme(name, Color.Black, Color.FromArgb(255, 180, 180, 180), Color.FromArgb(255, 135, 135, 135), digitalDisplayTheme, gaugeTheme, logTheme, powerBarTheme, gridTheme, buttonTheme, toolStripTheme, listViewTheme);
            // Get the color theme of the ColorTheme
            newColorTheme.FromXml(xmlNode, cultureInfo);

            return newColorTheme;
        }
        #endregion

    }
}
