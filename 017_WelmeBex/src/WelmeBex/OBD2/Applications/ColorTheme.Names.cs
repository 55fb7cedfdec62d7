/*
 * The element and attribute names of the theme files. ColorThemeEditor reads the node type of
 * every element from the attribute named Type, so TypeAttributeName, GradientThemeNodeName.ColorType
 * and XmlAttrb_NodeType share that name; XmlAttrb_Type sits on the same root element and so needs a
 * name of its own.
 */
namespace WelmeBex.OBD2.Applications
{
    public partial class ColorTheme
    {
        public const string XmlNodeName = "ColorTheme";
        public const string XmlAttr_CultureInfoName = "Culture";
        public const string XmlAttrb_Type = "FileType";
        public const string XmlAttrb_NodeType = "Type";
        public const string TypeAttributeName = "Type";

        public const string ColorThemeNode = "Name";
        public const string ForeColorNodeName = "ForeColor";
        public const string BackColorNodeName = "BackColor";
        public const string BackColor2NodeName = "BackColor2";
        public const string BorderColor1NodeName = "BorderColor1";
        public const string BorderColor2NodeName = "BorderColor2";

        public const string DigitalDisplayNodeName = "DigitalDisplay";
        public const string GaugeNodeName = "Gauge";
        public const string LogNodeName = "Log";
        public const string PowerBarNodeName = "PowerBar";
        public const string GridNodeName = "Grid";
        public const string ButtonNodeName = "Button";
        public const string ToolStripNodeName = "ToolStrip";
        public const string ListViewNodeName = "ListView";
        public const string LabelNodeName = "Label";
    }

    /// <summary>
    /// The element names of the colours the button and tool strip themes write themselves.
    /// </summary>
    public static class GradientThemeNodeName
    {
        public const string ForeColor = ColorTheme.ForeColorNodeName;
        public const string BackColor = ColorTheme.BackColorNodeName;
        public const string ColorType = ColorTheme.TypeAttributeName;
        public const string ToolStripGradientBegin = "ToolStripGradientBegin";
        public const string ToolStripGradientMiddle = "ToolStripGradientMiddle";
        public const string ToolStripGradientEnd = "ToolStripGradientEnd";
    }
}
