/*
 * Supplies a ToolStrip colour table whose text colour and three background gradient stops are
 * fixed at construction, along with day and night presets and an XML round trip. As a
 * ProfessionalColorTable subclass, it can be given to a ToolStripProfessionalRenderer, which reads
 * the overridden gradient properties when it paints. ToXml writes four sibling colour elements,
 * and FromXml rebuilds an instance from them.
 */
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using App.Options;

namespace WelmeBex.OBD2.Applications
{
    public class ToolStripTheme : ProfessionalColorTable
    {
        private Color mForeColor;
        private Color mToolStripGradientBegin = Color.FromArgb(0xff, 0xe3, 0xef, 0xff);
        private Color mToolStripGradientMiddle = Color.FromArgb(0xff, 0xca, 0xe1, 0xfc);
        private Color mToolStripGradientEnd = Color.FromArgb(0xff, 0x7b, 0xa4, 0xe0);

        /// <summary>
        /// Every caller shares these presets, and FromXml returns DefaultDayTheme itself rather
        /// than a copy.
        /// </summary>
        public static readonly ToolStripTheme DefaultDayTheme = new ToolStripTheme(Color.Black, SystemColors.ControlLightLight, SystemColors.Control, SystemColors.ControlDark);
        public static readonly ToolStripTheme DefaultNightTheme = new ToolStripTheme(Color.White, Color.Gainsboro, Color.DarkGray, Color.DimGray);

        public ToolStripTheme(Color foreColor, Color toolStripGradientBegin, Color toolStripGradientMiddle, Color toolStripGradientEnd)
        {
            mForeColor = foreColor;
            mToolStripGradientBegin = toolStripGradientBegin;
            mToolStripGradientMiddle = toolStripGradientMiddle;
            mToolStripGradientEnd = toolStripGradientEnd;
        }

        /// <summary>
        /// ProfessionalColorTable has no member for this colour, so callers must read it and apply
        /// it to item text themselves.
        /// </summary>
        public Color ForeColor
        {
            get { return mForeColor; }
        }

        /// <summary>
        /// These overrides replace only the base table's ToolStrip gradient stops, so every other
        /// colour the renderer asks for still comes from ProfessionalColorTable.
        /// </summary>
        public override Color ToolStripGradientBegin
        {
            get { return mToolStripGradientBegin; }
        }

        public override Color ToolStripGradientMiddle
        {
            get { return mToolStripGradientMiddle; }
        }

        public override Color ToolStripGradientEnd
        {
            get { return mToolStripGradientEnd; }
        }

        /// <summary>
        /// The element names must match the ones FromXml looks up, so the two methods have to
        /// change together. No wrapper element is written, so the caller supplies the enclosing
        /// one.
        /// </summary>
        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteStartElement(GradientThemeNodeName.ForeColor);
            writer.WriteAttributeString(GradientThemeNodeName.ColorType, HighlightTarget.Color.ToString());
            writer.WriteString(GradientTheme.ColorToString(mForeColor));
            writer.WriteEndElement();

            writer.WriteStartElement(GradientThemeNodeName.ToolStripGradientBegin);
            writer.WriteAttributeString(GradientThemeNodeName.ColorType, HighlightTarget.Color.ToString());
            writer.WriteString(GradientTheme.ColorToString(mToolStripGradientBegin));
            writer.WriteEndElement();

            writer.WriteStartElement(GradientThemeNodeName.ToolStripGradientMiddle);
            writer.WriteAttributeString(GradientThemeNodeName.ColorType, HighlightTarget.Color.ToString());
            writer.WriteString(GradientTheme.ColorToString(mToolStripGradientMiddle));
            writer.WriteEndElement();

            writer.WriteStartElement(GradientThemeNodeName.ToolStripGradientEnd);
            writer.WriteAttributeString(GradientThemeNodeName.ColorType, HighlightTarget.Color.ToString());
            writer.WriteString(GradientTheme.ColorToString(mToolStripGradientEnd));
            writer.WriteEndElement();
        }

        public static ToolStripTheme FromXml(XmlNode xmlNode, CultureInfo cultureInfo)
        {
            // A null node yields the shared day preset. A node that exists but lacks any of the
            // four children still throws, because the indexer returns null and InnerText is then
            // read from it.
            if(xmlNode == null)
            {
                return DefaultDayTheme;
            }

            // Children are found by name, so their order does not matter, and the colour-type
            // attribute is ignored.
            Color foreColor = GradientTheme.StringToColor(xmlNode[GradientThemeNodeName.ForeColor].InnerText);
            Color toolStripGradientBegin = GradientTheme.StringToColor(xmlNode[GradientThemeNodeName.ToolStripGradientBegin].InnerText);
            Color toolStripGradientMiddle = GradientTheme.StringToColor(xmlNode[GradientThemeNodeName.ToolStripGradientMiddle].InnerText);
            Color toolStripGradientEnd = GradientTheme.StringToColor(xmlNode[GradientThemeNodeName.ToolStripGradientEnd].InnerText);
            return new ToolStripTheme(foreColor, toolStripGradientBegin, toolStripGradientMiddle, toolStripGradientEnd);
        }
    }
}
