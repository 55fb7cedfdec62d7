/*
 * Extends the gradient colors with two border colors and a nested label theme for the digital
 * display, and supplies shared day and night defaults. ToXml writes the base colors, then the
 * label inside its own element, then the two border colors. FromXml reads them back by name; the
 * label element is required, while a missing border color falls back to the day default. The
 * defaults are static readonly fields, which fixes only the reference: FromXml can still change
 * the instances themselves, and every user of them would see the change.
 */
using System.Drawing;
using System.Xml;
using System.Globalization;
using App.Options;

namespace WelmeBex.OBD2.Applications
{
    /// <summary>
    /// Represents the DigitalDisplay class color theme.
    /// </summary>
    public class DigitalDisplayTheme : GradientTheme
    {
        #region Fields
        Color borderColor1;
        Color borderColor2;
        /// <summary>
        /// Null after the parameterless constructor until FromXml runs. ToXml dereferences it, so
        /// saving such an instance before loading throws NullReferenceException.
        /// </summary>
        LabelTheme labelTheme;
        #endregion
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="DigitalDisplayTheme"/> class.
        /// </summary>
        /// <param name="foreColor">Color of the fore color.</param>
        /// <param name="backColor">Color of the back color.</param>
        /// <param name="backColor2">Color of the back color2.</param>
        /// <param name="borderColor1">The border color1.</param>
        /// <param name="borderColor2">The border color2.</param>
        /// <param name="label">The label.</param>
        public DigitalDisplayTheme(Color foreColor, Color backColor, Color backColor2, Color borderColor1, Color borderColor2, LabelTheme label)
            : base(foreColor, backColor, backColor2)
        {
            this.labelTheme = label;
            this.borderColor1 = borderColor1;
            this.borderColor2 = borderColor2;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DigitalDisplayTheme"/> class.
        /// </summary>
        public DigitalDisplayTheme()
        {
        }
        #endregion
        #region Public properties

        /// <summary>
        /// Gets the border color1.
        /// </summary>
        /// <value>The border color1.</value>
        public Color BorderColor1
        {
            get { return this.borderColor1; }
        }

        /// <summary>
        /// Gets the border color2.
        /// </summary>
        /// <value>The border color2.</value>
        public Color BorderColor2
        {
            get { return this.borderColor2; }
        }

        /// <summary>
        /// Gets the label.
        /// </summary>
        /// <value>The label.</value>
        public LabelTheme Label
        {
            get { return this.labelTheme; }
        }

        #endregion


        #region This theme's values

        /// <summary>
        /// Represents the day theme.
        /// </summary>
        public readonly static DigitalDisplayTheme DefaultDayTheme = new DigitalDisplayTheme(Color.WhiteSmoke, Color.Black, Color.DarkGray, Color.Gray, Color.Black, new LabelTheme(Color.White, Color.FromArgb(255,
            51, 51, 51), Color.DarkGray));

        /// <summary>
        /// Represents the night theme.
        /// </summary>
        public readonly static DigitalDisplayTheme DefaultNightTheme = new DigitalDisplayTheme(Color.OrangeRed, Color.Black, Color.Gray, Color.Gray, Color.Black, new LabelTheme(Color.White, Color.Black, Color.DarkGray));

        #endregion


        #region serialization
        /// <summary>
        /// Serializes string to XML format
        /// </summary>
        /// <param name="writer">xmlWriter, XmlNode to wich attach the new elements</param>
        public override void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            // write out Base class configuration
            base.ToXml(writer, cultureInfo);

            // write out Label color setting
            writer.WriteStartElement(ColorTheme.LabelNodeName);
            // The label's three colors go inside a Label wrapper tagged as a Control, so its
            // ForeColor, BackColor and BackColor2 elements do not collide with this theme's own
            // elements of the same names.
            writer.WriteAttributeString(ColorTheme.TypeAttributeName, HighlightTarget.Control.ToString());
            this.labelTheme.ToXml(writer, cultureInfo);
            writer.WriteEndElement();

            // write out border color settings
            writer.WriteStartElement(ColorTheme.BorderColor1NodeName);
            // The border colors are written after the label, but FromXml finds them by name, so
            // their position does not matter.
            writer.WriteAttributeString(ColorTheme.TypeAttributeName, HighlightTarget.Color.ToString());
            writer.WriteString(ColorTheme.ColorToString(this.borderColor1));
            writer.WriteEndElement();

            writer.WriteStartElement(ColorTheme.BorderColor2NodeName);
            writer.WriteAttributeString(ColorTheme.TypeAttributeName, HighlightTarget.Color.ToString());
            writer.WriteString(ColorTheme.ColorToString(this.borderColor2));
            writer.WriteEndElement();

        }

        /// <summary>
        /// Draws string from XML format.
        /// </summary>
        /// <param name="xmlNode">XmlNode, XmlNode with a string XML format</param>
        /// <param name="cultureInfo">Culture info.</param>
        public override void FromXml(XmlNode xmlNode, CultureInfo cultureInfo)
        {
            // Get baseclass (GradientTheme) properties from the node
            base.FromXml(xmlNode, cultureInfo);

            // Get the actual color theme from the node that we got from the main color theme xml
            this.labelTheme = new LabelTheme();
            // A new LabelTheme replaces any previous one instead of being updated in place. If the
            // Label element is missing, null is passed here and GradientTheme.FromXml then throws
            // NullReferenceException.
            this.labelTheme.FromXml(xmlNode[ColorTheme.LabelNodeName], cultureInfo);

            XmlElement borderColor1Element = xmlNode[ColorTheme.BorderColor1NodeName];
            // Border colors are optional on load: a file without these elements gets the day
            // theme's Gray and Black, even when the rest of the file describes a night theme.
            if (borderColor1Element != null)
            {
                this.borderColor1 = GradientTheme.StringToColor(borderColor1Element.InnerText);
            }
            else
            {
                this.borderColor1 = DigitalDisplayTheme.DefaultDayTheme.borderColor1;
            }

            XmlElement borderColor2Element = xmlNode[ColorTheme.BorderColor2NodeName];
            if (borderColor2Element != null)
            {
                this.borderColor2 = GradientTheme.StringToColor(borderColor2Element.InnerText);
            }
            else
            {
                this.borderColor2 = DigitalDisplayTheme.DefaultDayTheme.borderColor2;
            }

        }
        #endregion
    }
}
