/*
 * Holds a foreground color and two background colors, and converts them to and from text and XML;
 * every control theme in this document builds on it. When saving, colors go through ColorToString
 * into element text, and when loading they come back through StringToColor, so the two methods
 * must stay inverse to each other. The parameterless constructor leaves all three colors at
 * Color.Empty until FromXml fills them. Subclasses extend ToXml and FromXml by calling the base
 * first and then handling their own elements.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Globalization;
using App.Options;

namespace WelmeBex.OBD2.Applications
{
    /// <summary>
    /// Represents the gradient theme.
    /// </summary>
    public abstract class GradientTheme
    {
        /// <summary>
        /// The fore color.
        /// </summary>
        protected Color foreColor;

        /// <summary>
        /// The back color.
        /// </summary>
        protected Color backColor;

        /// <summary>
        /// The back color Two.
        /// </summary>
        protected Color backColor2;

        /// <summary>
        /// Initializes a new instance of the <see cref="GradientTheme"/> class.
        /// </summary>
        /// <param name="foreColor">Color of the fore.</param>
        /// <param name="backColor">Color of the back.</param>
        /// <param name="backColor2">Color of the back two.</param>
        public GradientTheme(Color foreColor, Color backColor, Color backColor2)
        {
            this.foreColor = foreColor;
            this.backColor = backColor;
            this.backColor2 = backColor2;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GradientTheme"/> class.
        /// </summary>
        public GradientTheme()
        {
        }
        #region public properties
        /// <summary>
        /// Gets the fore color.
        /// </summary>
        /// <value>The color of the fore.</value>
        public Color ForeColor
        {
            get { return this.foreColor; }
            protected set { this.foreColor = value; }
        }

        /// <summary>
        /// Gets the color of the back.
        /// </summary>
        /// <value>The color of the back.</value>
        public Color BackColor
        {
            get { return this.backColor; }
            protected set { this.backColor = value; }
        }

        /// <summary>
        /// Gets the color of the back2.
        /// </summary>
        /// <value>The color of the back2.</value>
        public Color BackColor2
        {
            get { return this.backColor2; }
            protected set { this.backColor2 = value; }
        }


        #endregion


        /// <summary>
        /// Returns a color from a string.
        /// </summary>
        /// <param name="colorString">
        /// A <see cref="System.String"/> containing the string.
        /// </param>
        /// <returns>
        /// A <see cref="Color"/> object.
        /// </returns>
        public static Color StringToColor(string colorString)
        {
            var color = Color.Blue;
            // Check if CSV Values
            string[] values = colorString.Split(',');
            // Exactly four comma-separated parts are read as the ARGB form that ColorToString
            // writes, for example "A=255, R=180, G=180, B=180". Any other text, such as "Silver"
            // with no comma, goes to Color.FromName, which matches known color names.
            if (values != null && values.Length == 4)
            {
                for (int i = 0; i < 4; i++)
                {
                    values[i] = values[i].Trim();
                    // Each trimmed part still carries its two-character channel prefix, so "
                    // R=180" becomes "R=180" and then "180". A part shorter than two characters
                    // makes Remove throw ArgumentOutOfRangeException.
                    values[i] = values[i].Remove(0, 2);
                }

                // Convert.ToInt32 throws FormatException on non-numeric text, and Color.FromArgb
                // throws ArgumentException for any channel outside 0 to 255. Malformed four-part
                // input therefore ends in an exception and never falls back to a name lookup.
                int a = Convert.ToInt32(values[0]);
                int r = Convert.ToInt32(values[1]);
                int g = Convert.ToInt32(values[2]);
                int b = Convert.ToInt32(values[3]);
                color = Color.FromArgb(a, r, g, b);
            }
            else
            {
                // In the case of an know color name (silver, blue, etc)
                color = Color.FromName(colorString);
            }
            return color;
        }

        /// <summary>
        /// Returns a string from a color.
        /// </summary>
        /// <param name="color">
        /// A <see cref="Color"/> object.
        /// </param>
        /// <returns>
        /// A <see cref="System.String"/> containing the string.
        /// </returns>
        static public string ColorToString(Color color)
        {
            // Color.ToString gives "Color [Blue]" for a named color and "Color [A=255, R=180,
            // G=180, B=180]" for one built from ARGB values. Stripping the wrapper leaves "Blue"
            // or the four channel pairs, which are exactly the two forms StringToColor accepts.
            string colorString = color.ToString();
            colorString = colorString.Replace("Color [", string.Empty);
            colorString = colorString.Replace("Color [", string.Empty);
            colorString = colorString.Replace("]", string.Empty);
            colorString = colorString.Trim();
            return colorString;
        }

        #region serialization
        /// <summary>
        /// Serializes string to XML format
        /// </summary>
        /// <param name="writer">xmlWriter, XmlNode to wich attach the new elements</param>
        public virtual void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            // Writes the three colors as sibling elements directly into the writer's current
            // element, with no enclosing element of its own, so the caller supplies the
            // surrounding element. ColorTheme.ColorToString resolves to this class's static method
            // through inheritance.
            writer.WriteStartElement(ColorTheme.ForeColorNodeName);
            writer.WriteAttributeString(ColorTheme.TypeAttributeName, HighlightTarget.Color.ToString());
            writer.WriteString(ColorTheme.ColorToString(this.foreColor));
            writer.WriteEndElement();

            writer.WriteStartElement(ColorTheme.BackColorNodeName);
            writer.WriteAttributeString(ColorTheme.TypeAttributeName, HighlightTarget.Color.ToString());
            writer.WriteString(ColorTheme.ColorToString(this.backColor));
            writer.WriteEndElement();

            writer.WriteStartElement(ColorTheme.BackColor2NodeName);
            writer.WriteAttributeString(ColorTheme.TypeAttributeName, HighlightTarget.Color.ToString());
            writer.WriteString(ColorTheme.ColorToString(this.backColor2));
            writer.WriteEndElement();
        }

        /// <summary>
        /// Draws string from XML format.
        /// </summary>
        /// <param name="xmlNode">XmlNode, XmlNode with a string XML format</param>
        public virtual void FromXml(XmlNode xmlNode, CultureInfo cultureInfo)
        {
            // The XmlNode indexer returns the first direct child element with the given name, so
            // element order does not matter. A missing element yields null, and the InnerText
            // access then throws NullReferenceException, so all three colors are required.
            this.foreColor = GradientTheme.StringToColor(xmlNode[ColorTheme.ForeColorNodeName].InnerText);
            this.backColor = GradientTheme.StringToColor(xmlNode[ColorTheme.BackColorNodeName].InnerText);
            this.backColor2 = GradientTheme.StringToColor(xmlNode[ColorTheme.BackColor2NodeName].InnerText);
        }
        #endregion
    }
}
