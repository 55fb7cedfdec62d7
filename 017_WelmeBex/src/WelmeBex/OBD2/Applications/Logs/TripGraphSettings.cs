/*
 * Keeps four chart colours on top of the inherited bar-graph options, and saves and reloads them
 * as an XML settings file. Save writes a root element with culture and version attributes, and
 * ToXml writes one child element per colour plus a Values element holding the base options. Load
 * parses the file, finds that root element and passes it to FromXml, which reads the same element
 * names back into a new instance. Clone and SetDefaults both work through Apply, which copies
 * every colour and then the base options from another instance.
 */
using System;
using System.Text;

using System.Xml;
using System.Globalization;
using System.IO;
using System.Drawing;

using WelmeBex.Utilities;

using WelmeBex.Interfaces.Plotting;
using WelmeBex.Interfaces;



namespace WelmeBex.OBD2.Applications.Logs
{
    /// <summary>
    /// Graph Settings
    /// </summary>
    public class TripGraphSettings : BarGraphSettings
    {
        #region Contants
        /// <summary>Trip Graph Version</summary>
        private const string                    GraphFileVersion = "1.00";
        /// <summary>Trip File Extension</summary>
        public const string                     FileExtension = "tcfg";
        /// <summary>Name of the settings file the viewer keeps</summary>
        public const string                     FileName = "TripGraphSettings." + FileExtension;
        #endregion

        #region Data members
        /// <summary>
        /// These initial values are the defaults, because SetDefaults copies them from a newly
        /// built instance.
        /// </summary>
        private Color                           graphColor1 = Color.Navy;
        private Color                           graphColor2 = Color.DodgerBlue;
        private Color                           graphColor3 = Color.DimGray;
        private Color                           graphButtonSelectedColor = Color.Gray;
        #endregion
        #region Properties

        public Color GraphColor
        {
            get { return graphColor1; }
            set
            { 
                if (graphColor1 != value)
                {
                    graphColor1 = value;
                }
            }
        }

        public Color GraphColor2
        {
            get { return graphColor2; }
            set
            { 
                if (graphColor2 != value)
                {
                    graphColor2 = value;
                }
            }
        }


        /// <summary>
        /// Stored in the third colour field and written under the ExceedingLimitColor element name,
        /// so the element name does not match this property name.
        /// </summary>
        public Color BackgroundColor
        {
            get { return graphColor3; }
            set
            { 
                if (graphColor3 != value)
                {
                    graphColor3 = value;
                }
            }
        }

        public Color ButtonSelectedColor
        {
            get { return graphButtonSelectedColor; }
            set
            { 
                if (graphButtonSelectedColor != value)
                {
                    graphButtonSelectedColor = value;
                }
            }
        }
        #endregion

        #region Save/Load Resources
        /// <summary>
        /// FileMode.Create empties any existing file first. The culture is always the invariant
        /// one, and its Name is stored so that Load can rebuild the same CultureInfo through
        /// GetCultureInfo.
        /// </summary>
        public void Save(string fileName)
        {
            using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
            {
                XmlTextWriter writer = new XmlTextWriter(fileStream, Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 2;
                writer.Namespaces = false;
                writer.WriteStartDocument();
                CultureInfo cultureInfo = CultureInfo.InvariantCulture;
                writer.WriteStartElement(TripGraphNames.TripGraph);
                writer.WriteAttributeString(TripGraphNames.Culture, cultureInfo.Name);
                writer.WriteAttributeString(TripGraphNames.FileVersion, GraphFileVersion);
                ToXml(writer, cultureInfo);
                writer.WriteEndElement();
                // Closing the writer flushes its buffered XML into the stream before the using
                // block disposes the stream.
                writer.Close();
            }
        }
        /// <summary>
        /// Returns null when no TripGraph element is found among the document's top-level nodes. If
        /// that element has no culture attribute, the indexer gives null and reading Value throws.
        /// </summary>
        public static TripGraphSettings Load(string fileName)
        {
            TripGraphSettings logSettings = null;

            using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                XmlDocument document = new XmlDocument();
                // With no resolver, external DTDs and entities named in the file are not fetched.
                document.XmlResolver = null;
                document.Load(fileStream);
                XmlNode rootNode = XmlHelper.GetNodeByName(TripGraphNames.TripGraph, document.ChildNodes);
                if (rootNode != null)
                {
                    CultureInfo culture = CultureInfo.GetCultureInfo(rootNode.Attributes[TripGraphNames.Culture].Value);
                    logSettings = FromXml(rootNode, culture);
                }
            }

            return logSettings;
        }

        #endregion

        #region Public methods
        /// <summary>
        /// Reads the graph data from the XML node
        /// </summary>
        /// <param name="node">XMLNode object containing the information</param>
        /// <param name="cultureInfo">Culture info of the settings file author</param>
        /// <returns>Trip graph settings object</returns>
        public static TripGraphSettings FromXml(XmlNode node, CultureInfo cultureInfo)
        {
            // Each child element is found by name, so their order in the file does not matter, but
            // a missing element gives null and reading InnerText throws. After the colours, the
            // cast calls the inherited instance FromXml on the Values child instead of this static
            // method.
            TripGraphSettings tripGraphSettings  = new TripGraphSettings();

            tripGraphSettings.graphColor1 = Utility.StringToColor(node[TripGraphNames.DataColor].InnerText);
            tripGraphSettings.graphColor2 = Utility.StringToColor(node[TripGraphNames.DataColor2].InnerText);
            tripGraphSettings.BackgroundColor = Utility.StringToColor(node[OBD2Plugin.ExceedingLimitColor].InnerText);
            tripGraphSettings.graphButtonSelectedColor = Utility.StringToColor(node[TripGraphNames.ButtonColor].InnerText);
            ((BarGraphSettings)tripGraphSettings).FromXml(node[TripGraphNames.Values], cultureInfo);
            return tripGraphSettings;
        }

        /// <summary>
        /// Writes the elements that FromXml looks up. The base options are nested inside the Values
        /// element, so they must be read back from that child.
        /// </summary>
        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteStartElement(TripGraphNames.DataColor);
            writer.WriteString(Utility.ColorToString(graphColor1));
            writer.WriteEndElement();

            writer.WriteStartElement(TripGraphNames.DataColor2);
            writer.WriteString(Utility.ColorToString(graphColor2));
            writer.WriteEndElement();

            writer.WriteStartElement(OBD2Plugin.ExceedingLimitColor);
            writer.WriteString(Utility.ColorToString(graphColor3));
            writer.WriteEndElement();

            writer.WriteStartElement(TripGraphNames.ButtonColor);
            writer.WriteString(Utility.ColorToString(graphButtonSelectedColor));
            writer.WriteEndElement();

            writer.WriteStartElement(TripGraphNames.Values);
            base.ToXml(writer, cultureInfo);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Color is a value type, so the copy shares no colour state with this instance.
        /// </summary>
        public TripGraphSettings Clone()
        {
            TripGraphSettings tripGraphSettings = new TripGraphSettings();
            tripGraphSettings.Apply(this);
            return tripGraphSettings;
        }

        /// <summary>
        /// Resets the base options as well, to whatever a new instance gets from its constructors.
        /// </summary>
        public void SetDefaults()
        {
            TripGraphSettings tripGraphSettings  = new TripGraphSettings();
            Apply(tripGraphSettings);
        }

        public void Apply(TripGraphSettings graphSettings)
        {
            graphColor1 = graphSettings.graphColor1;
            graphColor2 = graphSettings.graphColor2;
            graphColor3 = graphSettings.graphColor3;
            graphButtonSelectedColor = graphSettings.graphButtonSelectedColor;

            // The cast picks the base-class overload. Without it, this call would resolve to this
            // same method and recurse without end.
            Apply((BarGraphSettings)graphSettings);
        }

        #endregion
    }
}
