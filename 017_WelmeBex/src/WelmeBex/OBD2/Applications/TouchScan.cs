/*
 * Colour sets for the diagnostic screens are held as GradientTheme subclasses that add their own
 * colours to a foreground colour and a two-colour background gradient. Each class has a full
 * constructor, used by its static day and night instances, and a parameterless one that leaves
 * most added colours at Color.Empty until FromXml fills them. ToXml always calls the base writer
 * first and then appends one child element per added colour, tagged with a type attribute and
 * holding the ColorToString text. FromXml lets the base read its members, then finds each added
 * element by name and converts it back with StringToColor. Because lookups go by element name,
 * sibling order in a saved file does not matter, but each name must match the Resources key used
 * on write.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Xml;
using WelmeBex.Utilities;
using App.Options;

namespace WelmeBex.OBD2.Applications
{
    using WelmeBex.OBD2.Applications.Properties;
    #region GaugeTheme
    /// <summary>
    /// GaugeTheme defines colors and gradients that are used in display of pressure gauges in vehicle
    /// information form.
    /// Properties:
    /// ForeColor - Color of the gauge value text.
    /// BackColor - Start color of the gauge background.
    /// BackColor2 - End color of the gauge background.
    /// NeedleColor1 - Start color of the needle
    /// NeedleColor2 - End color of the needle
    /// BorderColor1 - Start color of the border
    /// BorderColor2 - End color of the border
    /// </summary>
    public class GaugeTheme : GradientTheme
    {
        #region Private Members
        /// <summary>
        /// These are the needle gradient endpoints. Only the full constructor and FromXml assign
        /// them, so an instance made with the parameterless constructor holds Color.Empty here
        /// until it is loaded.
        /// </summary>
        private Color _needleColor1;
        private Color _needleColor2;

        /// <summary>
        /// The border endpoints follow the same rule. In DefaultDayTheme they run Gray to Black,
        /// the reverse of the Black to Gray background gradient.
        /// </summary>
        private Color _borderColor1;
        private Color _borderColor2;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="GaugeTheme"/> class.
        /// </summary>
        public GaugeTheme(Color foreColor, Color backColor, Color backColor2, Color needleColor1, Color needleColor2, Color borderColor1, Color borderColor2) : base(foreColor, backColor, backColor2)
        {
            // Nothing is validated: any Color, including Color.Empty, is stored as given.
            _needleColor1 = needleColor1;
            _needleColor2 = needleColor2;
            _borderColor1 = borderColor1;
            _borderColor2 = borderColor2;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GaugeTheme"/> class.
        /// </summary>
        public GaugeTheme()
            : base()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the start color of the needle.
        /// </summary>        
        public Color NeedleColor1
        {
            // There is no setter, so after construction only FromXml can change the needle and
            // border colours.
            get { return _needleColor1; }
        }

        /// <summary>
        /// Gets the end color of the needle.
        /// </summary>
        public Color NeedleColor2
        {
            get { return _needleColor2; }
        }

        /// <summary>
        /// Gets start color of the border.
        /// </summary>
        public Color BorderColor1
        {
            get { return _borderColor1; }
        }

        /// <summary>
        /// Gets end color of the border.
        /// </summary>
        public Color BorderColor2
        {
            get { return _borderColor2; }
        }
        #endregion

        #region Static theme definations
        /// <summary>
        /// Defines default day theme which has black to gray bg and white text with a red and pink needle.
        /// </summary>
        public static readonly GaugeTheme DefaultDayTheme = new GaugeTheme(Color.White, Color.Black, Color.Gray, Color.Red, Color.Pink, Color.Gray, Color.Black);
        /// <summary>
        /// Defines default night theme which has black to dark gray bg and orange-red text with a red and pink needle.
        /// </summary>
        public static readonly GaugeTheme DefaultNightTheme = new GaugeTheme(Color.OrangeRed, Color.Black, Color.FromArgb(255, 110, 110, 110), Color.Red, Color.Pink, Color.DarkGray, Color.Black);
        #endregion

        #region Overriden imlementation
        /// <summary>
        /// Write to Xml.
        /// </summary>
        /// <param name="writer">XmlWriter object which will be used to write to Xml file.</param>
        /// <param name="cultureInfo">CultureInfo to be used to write the node.</param>
        public override void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            // The base members are written first, so the gauge's four extra elements follow them
            // as siblings inside whatever element the caller has open. This method opens and
            // closes only its own colour elements.
            base.ToXml(writer, cultureInfo);

            // Set the ux name.
            writer.WriteStartElement(Resources.NeedleColor1);

            // Each element gets a type attribute, but FromXml below never reads it. Loading finds
            // each element by its name alone.
            writer.WriteAttributeString(Resources.Type, HighlightTarget.Color.ToString());

            // Write the value.
            writer.WriteString(ColorToString(_needleColor1));

            // End
            writer.WriteEndElement();

            // The other three colours repeat the same start, attribute, text and end pattern. Each
            // element name must match the key FromXml looks up, or that colour cannot be read
            // back.
            writer.WriteStartElement(Resources.NeedleColor2);
            writer.WriteAttributeString(Resources.Type, HighlightTarget.Color.ToString());
            writer.WriteString(ColorToString(_needleColor2));
            writer.WriteEndElement();

            writer.WriteStartElement(Resources.BorderColor1);
            writer.WriteAttributeString(Resources.Type, HighlightTarget.Color.ToString());
            writer.WriteString(ColorToString(_borderColor1));
            writer.WriteEndElement();

            writer.WriteStartElement(Resources.BorderColor2);
            writer.WriteAttributeString(Resources.Type, HighlightTarget.Color.ToString());
            writer.WriteString(ColorToString(_borderColor2));
            writer.WriteEndElement();
        }

        /// <summary>
        /// Read from Xml.
        /// </summary>
        /// <param name="xmlNode">XmlNode which will be read.</param>
        /// <param name="cultureInfo">CultureInfo to be used to read the node.</param>        
        public override void FromXml(XmlNode xmlNode, CultureInfo cultureInfo)
        {
            // Read base class members
            base.FromXml(xmlNode, cultureInfo);

            // The XmlNode indexer returns the first child element with the given name, or null, so
            // all four elements must be present. If one is absent, reading InnerText throws
            // NullReferenceException after the base members and any earlier colours have already
            // been overwritten. The cultureInfo is not passed to StringToColor.
            _needleColor1 = StringToColor(xmlNode[Resources.NeedleColor1].InnerText);
            _needleColor2 = StringToColor(xmlNode[Resources.NeedleColor2].InnerText);

            _borderColor1 = StringToColor(xmlNode[Resources.BorderColor1].InnerText);
            _borderColor2 = StringToColor(xmlNode[Resources.BorderColor2].InnerText);
        }
        #endregion
    }
    #endregion

    #region LogTheme
    /// <summary>
    /// LogTheme defines colors and gradients that are used in OBD2 log form.
    /// Properties:
    /// ForeColor - Color of the log line text.
    /// BackColor - Start color of the gauge background.
    /// BackColor2 - End color of the gauge background.
    /// LineColor1 - Start line color for alternate lines.
    /// LineColor2 - End line color for alternate lines.    
    /// </summary>
    public class LogTheme : GradientTheme
    {
        #region Private Members        
        /// <summary>
        /// These are the endpoint colours for the alternating log lines. Unlike the other themes
        /// here, they have public setters, so they can change after construction.
        /// </summary>
        private Color _lineColor1;
        private Color _lineColor2;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="LogTheme"/> class.
        /// </summary>        
        public LogTheme(Color foreColor, Color backColor, Color backColor2, Color lineColor1, Color lineColor2) : base(foreColor, backColor, backColor2)
        {            
            _lineColor1 = lineColor1;
            _lineColor2 = lineColor2;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogTheme"/> class.
        /// </summary>
        public LogTheme()
            : base()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets/Sets start color of the line.
        /// </summary>
        public Color LineColor1
        {
            get { return _lineColor1; }
            // DefaultDayTheme and DefaultNightTheme are readonly references to mutable objects.
            // Assigning through this setter on one of them therefore changes that default for
            // every caller that uses it.
            set { _lineColor1 = value; }
        }

        /// <summary>
        /// Gets/Sets end color of the line.
        /// </summary>
        public Color LineColor2
        {
            get { return _lineColor2; }
            set { _lineColor2 = value; }
        }
        #endregion

        #region Static theme definations
        /// <summary>
        /// Defines default day theme which has control-colored bg and black text with maroon and navy alternate lines.
        /// </summary>
        public static readonly LogTheme DefaultDayTheme = new LogTheme(Color.Black, SystemColors.Control, SystemColors.Control, Color.Maroon, Color.Navy);
        /// <summary>
        /// Defines default night theme which has gray to light gray bg and black text with maroon and navy alternate lines.
        /// </summary>
        public static readonly LogTheme DefaultNightTheme = new LogTheme(Color.Black, Color.Gray, Color.LightGray, Color.Maroon, Color.Navy);
        #endregion

        #region Overriden imlementation
        /// <summary>
        /// Write to Xml.
        /// </summary>
        /// <param name="writer">XmlWriter object which will be used to write to Xml file.</param>
        /// <param name="cultureInfo">CultureInfo to be used to write the node.</param>
        public override void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            // The layout matches the gauge: base members first, then LineColor1 and LineColor2 as
            // typed colour elements inside the caller's open element.
            base.ToXml(writer, cultureInfo);

            // Set the ux name.
            writer.WriteStartElement(Resources.LineColor1);

            writer.WriteAttributeString(Resources.Type, HighlightTarget.Color.ToString());

            // Write the value.
            writer.WriteString(ColorToString(_lineColor1));

            // End
            writer.WriteEndElement();

            writer.WriteStartElement(Resources.LineColor2);
            writer.WriteAttributeString(Resources.Type, HighlightTarget.Color.ToString());
            writer.WriteString(ColorToString(_lineColor2));
            writer.WriteEndElement();
        }

        /// <summary>
        /// Read from Xml.
        /// </summary>
        /// <param name="xmlNode">XmlNode which will be read.</param>
        /// <param name="cultureInfo">CultureInfo to be used to read the node.</param>        
        public override void FromXml(XmlNode xmlNode, CultureInfo cultureInfo)
        {
            // Read base class members
            base.FromXml(xmlNode, cultureInfo);

            // Both line elements are required. A missing one makes the indexer return null, and
            // InnerText then throws after the base members have already been replaced.
            _lineColor1 = StringToColor(xmlNode[Resources.LineColor1].InnerText);
            _lineColor2 = StringToColor(xmlNode[Resources.LineColor2].InnerText);
        }
        #endregion
    }
    #endregion

    #region PowerBarTheme
    /// <summary>
    /// PowerBarTheme defines colors, gradients and a LabelTheme that are used in PowerBar control.
    /// Properties:
    /// ForeColor - Fore color of the filled bar.
    /// ForeColor2 - Fore color for blinking (danger) to define the danger value level.
    /// BackColor - Start color of the filling bar background.
    /// BackColor2 - End color of the filling bar background.
    /// TextColor1 - Start color of the text drawn at the center of the fill bar.
    /// TextColor2 - End color of the text drawn at the center of the fill bar.
    /// </summary>
    public class PowerBarTheme : GradientTheme
    {
        #region Private Members
        /// <summary>
        /// ForeColor2 is a second fill colour kept beside the base ForeColor. The day default pairs
        /// Aqua with Navy, and the night default pairs OrangeRed with Gray.
        /// </summary>
        private Color _foreColor2;
        private Color _textColor1;
        private Color _textColor2;

        // Label theme to define text rendering with rounded gradient.
        private LabelTheme _labelTheme;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="PowerBarTheme"/> class.
        /// </summary>        
        public PowerBarTheme(Color foreColor, Color foreColor2, Color backColor, Color backColor2, Color textColor1, Color textColor2, LabelTheme label) : base(foreColor, backColor, backColor2)
        {
            // The base constructor has already stored ForeColor and the background pair, so only
            // the extra colours and the label are set here.
            _foreColor2 = foreColor2;
            _textColor1 = textColor1;
            _textColor2 = textColor2;

            _labelTheme = label;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PowerBarTheme"/> class.
        /// </summary>
        public PowerBarTheme()
            : base()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the fore color 2 to denote limit using blinking.
        /// </summary>       
        public Color ForeColor2
        {
            get { return _foreColor2; }
        }

        /// <summary>
        /// Gets the start color of the text drawn in the center of the fill bar.
        /// </summary>
        public Color TextColor1
        {
            get { return _textColor1; }
        }

        /// <summary>
        /// Gets the end color of the text drawn in the center of the fill bar.
        /// </summary>
        public Color TextColor2
        {
            get { return _textColor2; }
        }

        /// <summary>
        /// Gets the Label theme to define text rendering with rounded gradient.
        /// </summary>        
        public LabelTheme Label
        {
            get { return _labelTheme; }
        }
        #endregion

        #region Static theme definations
        /// <summary>
        /// Defines default day theme which has white-smoke bg with aqua fill color and black text with white and gray gradient.
        /// </summary>
        public static readonly PowerBarTheme DefaultDayTheme = new PowerBarTheme(Color.Aqua, Color.Navy, Color.WhiteSmoke, Color.Gray, Color.Black, Color.White, new LabelTheme(Color.White, Color.Black, Color.Gray));
        /// <summary>
        /// Defines default night theme which has white-smoke bg with orange-red fill color and black text with white and gray gradient.
        /// </summary>
        public static readonly PowerBarTheme DefaultNightTheme = new PowerBarTheme(Color.OrangeRed, Color.Gray, Color.WhiteSmoke, Color.Gray, Color.Black, Color.White, new LabelTheme(Color.OrangeRed, Color.Black, Color.FromArgb(255, 110, 110, 110)));
        #endregion

        #region Overriden implementation
        /// <summary>
        /// Write to Xml.
        /// </summary>
        /// <param name="writer">XmlWriter object which will be used to write to Xml file.</param>
        /// <param name="cultureInfo">CultureInfo to be used to write the node.</param>
        public override void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            // The output is the base members, then ForeColor2, TextColor1 and TextColor2 as colour
            // elements, and finally a Label element that wraps the label theme's own output.
            base.ToXml(writer, cultureInfo);

            writer.WriteStartElement(Resources.ForeColor2);

            writer.WriteAttributeString(Resources.Type, HighlightTarget.Color.ToString());

            // Write the value.
            writer.WriteString(ColorToString(_foreColor2));

            // End
            writer.WriteEndElement();

            writer.WriteStartElement(Resources.TextColor1);
            writer.WriteAttributeString(Resources.Type, HighlightTarget.Color.ToString());
            writer.WriteString(ColorToString(_textColor1));
            writer.WriteEndElement();

            writer.WriteStartElement(Resources.TextColor2);
            writer.WriteAttributeString(Resources.Type, HighlightTarget.Color.ToString());
            writer.WriteString(ColorToString(_textColor2));
            writer.WriteEndElement();

            // Unlike the colour elements, Label is tagged with the Control node type and holds
            // child elements instead of text. The nested theme writes its members inside this
            // wrapper, and FromXml passes the same wrapper node to LabelTheme.FromXml.
            writer.WriteStartElement(Resources.Label);
            writer.WriteAttributeString(Resources.Type, HighlightTarget.Control.ToString());
            // This call has no null check, so a PowerBarTheme made with the parameterless
            // constructor must be loaded by FromXml before it is written.
            _labelTheme.ToXml(writer, cultureInfo);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Read from Xml.
        /// </summary>
        /// <param name="xmlNode">XmlNode which will be read.</param>
        /// <param name="cultureInfo">CultureInfo to be used to read the node.</param>        
        public override void FromXml(XmlNode xmlNode, CultureInfo cultureInfo)
        {
            // Read base class members
            base.FromXml(xmlNode, cultureInfo);

            // As in the other themes, these three elements must exist, or InnerText throws.
            _foreColor2 = StringToColor(xmlNode[Resources.ForeColor2].InnerText);
            _textColor1 = StringToColor(xmlNode[Resources.TextColor1].InnerText);
            _textColor2 = StringToColor(xmlNode[Resources.TextColor2].InnerText);

            // A new LabelTheme is built on every load instead of filling the existing one. A label
            // object passed to the constructor is left unchanged, and the power bar ends up with
            // its own instance.
            _labelTheme = new LabelTheme();
            _labelTheme.FromXml(xmlNode[Resources.Label], cultureInfo);
        }
        #endregion
    }
    #endregion

    #region GridTheme
    /// <summary>
    /// GridTheme defines colors and gradients that are used in display of DTC grid in DTC Info or PID info form.
    /// Properties:
    /// ForeColor - Color of the DTC text and value.
    /// BackColor - Start color of the DTC background.
    /// BackColor2 - End color of the DTC background.
    /// BackgroundColor - Background color of the grid.
    /// </summary>
    public class GridTheme : GradientTheme
    {
        #region Private Members
        /// <summary>
        /// This is the grid's own background, separate from the base BackColor to BackColor2
        /// gradient. It is the only added colour in this file that may be missing when loading.
        /// </summary>
        private Color _backgroundColor;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="GridTheme"/> class.
        /// </summary>        
        public GridTheme(Color foreColor, Color backColor, Color backColor2, Color backgroundColor) : base(foreColor, backColor, backColor2)
        {            
            // The base constructor has already taken the foreground and gradient colours, so only
            // the grid background is stored here.
            _backgroundColor = backgroundColor;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GridTheme"/> class.
        /// </summary>
        public GridTheme()
            : base()
        {
            // A parameterless GridTheme starts with Gainsboro here, while its base colours come
            // from GradientTheme's parameterless constructor. Reading DefaultDayTheme runs the
            // static initialisers if they have not run yet, and neither static instance uses this
            // constructor, so the value is already set when it is read.
            _backgroundColor = DefaultDayTheme.BackgroundColor;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the grid background color.
        /// </summary>
        public Color BackgroundColor
        {
            get { return _backgroundColor; }
        }

        #endregion

        #region Static theme definations
        /// <summary>
        /// Defines default day theme which has gainsboro grid bg with black foreground and white to white-smoke gradient.
        /// </summary>
        public static readonly GridTheme DefaultDayTheme = new GridTheme(Color.Black, Color.White, Color.WhiteSmoke, Color.Gainsboro);
        /// <summary>
        /// Defines default night theme which has white-smoke foreground and dimgray bg and gradient.
        /// </summary>
        public static readonly GridTheme DefaultNightTheme = new GridTheme(Color.WhiteSmoke, Color.DimGray, Color.DimGray, Color.DimGray);
        #endregion

        #region Overriden imlementation
        /// <summary>
        /// Write to Xml.
        /// </summary>
        /// <param name="writer">XmlWriter object which will be used to write to Xml file.</param>
        /// <param name="cultureInfo">CultureInfo to be used to write the node.</param>
        public override void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            // The base members are written first, then a single BackgroundColor colour element.
            base.ToXml(writer, cultureInfo);

            // Set the ux name.
            writer.WriteStartElement(Resources.BackgroundColor);

            writer.WriteAttributeString(Resources.Type, HighlightTarget.Color.ToString());

            // Write the value.
            writer.WriteString(ColorToString(_backgroundColor));

            // End
            writer.WriteEndElement();
        }

        /// <summary>
        /// Read from Xml.
        /// </summary>
        /// <param name="xmlNode">XmlNode which will be read.</param>
        /// <param name="cultureInfo">CultureInfo to be used to read the node.</param>        
        public override void FromXml(XmlNode xmlNode, CultureInfo cultureInfo)
        {
            // Read base class members
            base.FromXml(xmlNode, cultureInfo);

            // Documents without the BackgroundColor element are accepted instead of throwing,
            // unlike the required elements in the other themes.
            if (xmlNode[Resources.BackgroundColor] != null)
            {
                _backgroundColor = StringToColor(xmlNode[Resources.BackgroundColor].InnerText);
            }
            else
            {
                // In the fallback case the grid background takes the day default, Gainsboro,
                // whichever variant the loaded base colours came from.
                _backgroundColor = GridTheme.DefaultDayTheme.BackgroundColor;
                // BackColor is overwritten with BackColor2, so the gradient collapses to one solid
                // colour. For example, loaded values of White and WhiteSmoke both become
                // WhiteSmoke, and the grid background becomes Gainsboro.
                base.BackColor = base.BackColor2;
            }            
        }
        #endregion
    }
    #endregion

    #region ListView Theme
    /// <summary>
    /// This theme adds no colours of its own and keeps only the base foreground and background
    /// gradient. Its XML holds exactly what GradientTheme writes, and it is the only theme here
    /// that accepts a null node on load.
    /// </summary>
    public class ListViewTheme : GradientTheme
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ListViewTheme"/> class.
        /// </summary>        
        public ListViewTheme(Color foreColor, Color backColor, Color backColor2) : base(foreColor,backColor,backColor2)
        {            
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ListViewTheme"/> class.
        /// </summary>
        public ListViewTheme()
            : base()
        {
        }
        #endregion

        #region Static theme definations
        /// <summary>
        /// Defines default day theme which has control-colored bg with black text.
        /// </summary>
        public static readonly ListViewTheme DefaultDayTheme = new ListViewTheme(Color.Black, SystemColors.Control, SystemColors.Control);
        /// <summary>
        /// Defines default night theme which has gray bg with white text.
        /// </summary>
        public static readonly ListViewTheme DefaultNightTheme = new ListViewTheme(Color.WhiteSmoke, Color.Gray,Color.Gray);
        #endregion

        #region Overriden imlementation
        /// <summary>
        /// Write to Xml.
        /// </summary>
        /// <param name="writer">XmlWriter object which will be used to write to Xml file.</param>
        /// <param name="cultureInfo">CultureInfo to be used to write the node.</param>
        public override void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            // Nothing is appended, so the output is exactly the base members.
            base.ToXml(writer, cultureInfo);            
        }

        /// <summary>
        /// Read from Xml.
        /// </summary>
        /// <param name="xmlNode">XmlNode which will be read.</param>
        /// <param name="cultureInfo">CultureInfo to be used to read the node.</param>        
        public override void FromXml(XmlNode xmlNode, CultureInfo cultureInfo)
        {
            // A null node means there are no saved list view settings. Instead of passing null to
            // the base reader, the theme takes the day default values.
            if (xmlNode != null)
            {
                // Read base class members
                base.FromXml(xmlNode, cultureInfo);
            }
            else
            {
                // The three base colours are copied from DefaultDayTheme: Black text on
                // SystemColors.Control at both gradient ends, which gives a flat background. The
                // fallback is the day variant regardless of which variant a caller is using.
                base.ForeColor = ListViewTheme.DefaultDayTheme.ForeColor;
                base.BackColor = ListViewTheme.DefaultDayTheme.BackColor;
                base.BackColor2 = ListViewTheme.DefaultDayTheme.BackColor2;
            }            
        }
        #endregion
    }
    #endregion
}
