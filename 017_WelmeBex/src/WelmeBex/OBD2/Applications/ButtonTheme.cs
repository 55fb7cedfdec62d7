/*
 * Holds an immutable pair of button text and background colours, offers two shared presets, and
 * converts the pair to and from XML. ToXml writes a ForeColor and a BackColor element, each tagged
 * with a colour-type attribute and holding text from GradientTheme.ColorToString. FromXml finds
 * those children by name under a given node and parses them back with GradientTheme.StringToColor.
 */
using System.Drawing;
using System.Xml;
using System.Globalization;
using App.Options;

namespace WelmeBex.OBD2.Applications
{
    /// <summary>
    /// Theme for button control.
    /// </summary>
    public class ButtonTheme
    {
        private Color mForeColor;
        private Color mBackColor;

        /// <summary>
        /// Shared instances that this class never changes, since the fields are set only in the
        /// constructor and the properties have no setters.
        /// </summary>
        public static readonly ButtonTheme DefaultDayTheme = new ButtonTheme(Color.Black, Color.DarkGray);
        public static readonly ButtonTheme DefaultNightTheme = new ButtonTheme(Color.Black, SystemColors.Control);

        public ButtonTheme(Color foreColor, Color backColor)
        {
            mForeColor = foreColor;
            mBackColor = backColor;
        }


        public Color ForeColor
        {
            get { return mForeColor; }
        }

        public Color BackColor
        {
            get { return mBackColor; }
        }

        /// <summary>
        /// Writes sibling elements at the writer's current position, so the caller must open and
        /// close the enclosing element.
        /// </summary>
        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteStartElement(GradientThemeNodeName.ForeColor);
            writer.WriteAttributeString(GradientThemeNodeName.ColorType, HighlightTarget.Color.ToString());
            writer.WriteString(GradientTheme.ColorToString(mForeColor));
            writer.WriteEndElement();

            writer.WriteStartElement(GradientThemeNodeName.BackColor);
            writer.WriteAttributeString(GradientThemeNodeName.ColorType, HighlightTarget.Color.ToString());
            writer.WriteString(GradientTheme.ColorToString(mBackColor));
            writer.WriteEndElement();
        }

        /// <summary>
        /// Both children must exist, because a missing one makes the indexer return null and
        /// reading InnerText then throws. Children are matched by name, so their order does not
        /// matter, and the type attribute is not read.
        /// </summary>
        public static ButtonTheme FromXml(XmlNode xmlNode, CultureInfo cultureInfo)
        {
            return new ButtonTheme(GradientTheme.StringToColor(xmlNode[GradientThemeNodeName.ForeColor].InnerText),
                                   GradientTheme.StringToColor(xmlNode[GradientThemeNodeName.BackColor].InnerText));
        }
    }
}
