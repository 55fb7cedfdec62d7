/*
 * Holds the settings of one data map table and moves them to and from a single XML file in the
 * folder the manager supplies. Save builds the file path from the table name, writes a root
 * element with culture and version attributes, and lets ToXml write one child element per setting.
 * Load reverses this: it parses the file, reads the culture back from the root attribute and
 * passes the root node to FromXml, which rebuilds every setting. Clone copies each part through
 * its own Clone, and Delete removes the file at the path derived from the current name.
 */
#region Using directives

using System;
using System.Xml;
using System.Globalization;
using System.IO;
using System.Drawing;
using System.Text;

using WelmeBex.Utilities;
using WelmeBex.Interfaces;
using WelmeBex.Interfaces.Plotting;

#endregion

namespace WelmeBex.OBD2.Applications.Logs
{
    public class DataMapConfiguration
    {
        #region Private Variables
        /// <summary>
        /// Written as the version attribute of the root element on every save; LoadFromStream does
        /// not read it back.
        /// </summary>
        private const string CurrentCapabilityLevel = "1.00";
        /// <summary>
        /// Appended after a dot to the cleaned name to form the file name; the manager's startup
        /// scan filters on the same text written as a literal, so the two must change together.
        /// </summary>
        public const string FileExtension = "dmconfig";
        #endregion

        #region Private Constructor
        /// <summary>
        /// Used by Default and FromXml, which fill the properties themselves; until they do, the
        /// item, scale and colour-map references are null. CreatedDate starts at the current time
        /// and FromXml overwrites it only when the file carries a date.
        /// </summary>
        private DataMapConfiguration()
        {
            CreatedDate = DateTime.Now;
        }
        #endregion

        #region Public Constructor
        public DataMapConfiguration(string name, LoggableItem rowItem, LoggableItem columnItem, LoggableItem cellItem,
                                    LinearScale rowScale, LinearScale columnScale, ColorMap colorMap,
                                    int rowPrecision, int columnPrecision, int cellPrecision, StatisticalValue statisticalValue,
                                    int cellWidth, int cellHeight)
        {
            this.Name = name;
            this.RowItem = rowItem;
            this.ColumnItem = columnItem;
            this.CellItem = cellItem;
            this.RowScale = rowScale;
            this.ColumnScale = columnScale;
            this.ColorMap = colorMap;
            this.RowPrecision = rowPrecision;
            this.ColumnPrecision = columnPrecision;
            this.CellPrecision = cellPrecision;
            this.StatisticalValue = statisticalValue;
            this.CellWidth = cellWidth;
            this.CellHeight = cellHeight;
            CreatedDate = DateTime.Now;
        }
        #endregion

        #region Public Properties
        public string Name { get; set; }

        public LinearScale RowScale { get; private set; }

        public LinearScale ColumnScale { get; private set; }

        public LoggableItem RowItem { get; set; }

        public LoggableItem ColumnItem { get; set; }

        public LoggableItem CellItem { get; set; }

        public ColorMap ColorMap { get; private set; }

        public int RowPrecision { get; set; }

        public int ColumnPrecision { get; set; }

        public int CellPrecision { get; set; }

        public StatisticalValue StatisticalValue { get; set; }

        public int CellWidth { get; set; }

        public int CellHeight { get; set; }
        #endregion

        #region Default Static Property
        /// <summary>
        /// Builds a new instance on every read, so a caller may edit the result without changing
        /// later defaults; it is neither added to the manager nor saved.
        /// </summary>
        public static DataMapConfiguration Default
        {
            get
            {
                DataMapConfiguration dataMapConfiguration = new DataMapConfiguration();
                dataMapConfiguration.Name = Properties.Resources.FuelDisplayType_InstantFuelEconomy;
                dataMapConfiguration.RowItem = new PIDLoggableItem(PID.SAE.VehicleSpeed);
                dataMapConfiguration.ColumnItem = new PIDLoggableItem(PID.SAE.EngineRPM);
                dataMapConfiguration.CellItem = new PIDLoggableItem(PID.SAE.FuelEconomyInstant);
                dataMapConfiguration.ColorMap = new ColorMap(ColorMap.Default.BreakPoints, new Color[] { Color.Red, Color.Orange, Color.Yellow, Color.LightGreen });
                // Precisions are the decimals kept when rounding (Math.Round digits, 0 to 15).
                dataMapConfiguration.RowPrecision = 0;
                dataMapConfiguration.ColumnPrecision = 0;
                dataMapConfiguration.CellPrecision = 1;
                dataMapConfiguration.RowScale = new LinearScale(10, 1000, 20);
                dataMapConfiguration.ColumnScale = new LinearScale(500, 3500, 15);
                dataMapConfiguration.StatisticalValue = StatisticalValue.Mean;
                dataMapConfiguration.CellWidth = 60;
                dataMapConfiguration.CellHeight = 30;
                return dataMapConfiguration;
            }
        }
        #endregion

        #region Save/Load

        #region SaveRelated
        /// <summary>
        /// Derived afresh from Name on each use, so renaming a table changes which file Save writes
        /// and Delete removes; names that differ only in characters FileUtility strips give the
        /// same path.
        /// </summary>
        private string FileName
        {
            get
            {
                string fileName = FileUtility.RemoveInvalidFileCharacters(Name);
                return Path.Combine(DataMapConfigurationManager.DataMapConfigurationPath,
                    string.Format("{0}.{1}", fileName, FileExtension));
            }
        }

        public DateTime CreatedDate { get; private set; }

        /// <summary>
        /// Each element is looked up by name, so element order in the file does not matter, but a
        /// missing required one makes the indexer return null and InnerText throw. Numbers are
        /// parsed with the culture read from the file, while the statistic must match an enum
        /// member name exactly.
        /// </summary>
        public static DataMapConfiguration FromXml(XmlNode node, CultureInfo cultureInfo)
        {
            DataMapConfiguration configuration = new DataMapConfiguration()
            {
                Name = node[XmlStrings.Label].InnerText,
                RowItem = LoggableItem.LoadItem(node[XmlStrings.RowItem], cultureInfo),
                ColumnItem = LoggableItem.LoadItem(node[XmlStrings.ColumnItem], cultureInfo),
                CellItem = LoggableItem.LoadItem(node[XmlStrings.CellItem], cultureInfo),
                ColorMap = ColorMap.FromXml((XmlElement)node[XmlStrings.ColorMap], cultureInfo),
                RowPrecision = int.Parse((node[XmlStrings.RowPrecision].InnerText), cultureInfo),
                ColumnPrecision = int.Parse((node[XmlStrings.ColumnPrecision].InnerText), cultureInfo),
                CellPrecision = int.Parse((node[XmlStrings.CellPrecision].InnerText), cultureInfo),
                RowScale = LinearScale.FromXml((XmlElement)node[XmlStrings.RowScale], cultureInfo),
                ColumnScale = LinearScale.FromXml((XmlElement)node[XmlStrings.ColumnScale], cultureInfo),
                StatisticalValue = (StatisticalValue)Enum.Parse(typeof(StatisticalValue), node[XmlStrings.StatisticalValue].InnerText),
                CellWidth = int.Parse((node[XmlStrings.CellWidth].InnerText), cultureInfo),
                CellHeight = int.Parse((node[XmlStrings.CellHeight].InnerText), cultureInfo)
            };
            // CreatedDate is optional so files without it still load, keeping the load time as
            // their creation date.
            if (node[XmlStrings.CreatedDate] != null)
            {
                configuration.CreatedDate = DateTime.Parse(node[XmlStrings.CreatedDate].InnerText, cultureInfo);
            }
            return configuration;
        }

        /// <summary>
        /// Writes only child elements, so the caller must already have opened the enclosing element
        /// and close it afterwards, as SaveToStream does. Element names here must match those
        /// FromXml reads.
        /// </summary>
        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteStartElement(XmlStrings.Label);
            writer.WriteString(Name);
            writer.WriteEndElement();

            writer.WriteStartElement(XmlStrings.RowItem);
            LoggableItem.SaveItem(RowItem, writer, cultureInfo);
            writer.WriteEndElement();

            writer.WriteStartElement(XmlStrings.ColumnItem);
            LoggableItem.SaveItem(ColumnItem, writer, cultureInfo);
            writer.WriteEndElement();

            writer.WriteStartElement(XmlStrings.CellItem);
            LoggableItem.SaveItem(CellItem, writer, cultureInfo);
            writer.WriteEndElement();

            writer.WriteStartElement(XmlStrings.ColorMap);
            ColorMap.ToXml(writer, cultureInfo);
            writer.WriteEndElement();

            writer.WriteStartElement(XmlStrings.RowPrecision);
            writer.WriteString(RowPrecision.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement(XmlStrings.ColumnPrecision);
            writer.WriteString(ColumnPrecision.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement(XmlStrings.CellPrecision);
            writer.WriteString(CellPrecision.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement(XmlStrings.RowScale);
            RowScale.ToXml(writer, cultureInfo);
            writer.WriteEndElement();

            writer.WriteStartElement(XmlStrings.ColumnScale);
            ColumnScale.ToXml(writer, cultureInfo);
            writer.WriteEndElement();

            writer.WriteStartElement(XmlStrings.StatisticalValue);
            writer.WriteString(StatisticalValue.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement(XmlStrings.CellWidth);
            writer.WriteString(CellWidth.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement(XmlStrings.CellHeight);
            writer.WriteString(CellHeight.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement(XmlStrings.CreatedDate);
            writer.WriteString(CreatedDate.ToString(cultureInfo));
            writer.WriteEndElement();
        }
        #endregion


        /// <summary>
        /// Items, scales and colour map are cloned rather than shared, so edits to the copy leave
        /// the original untouched; the copy gets a new CreatedDate rather than the original's.
        /// </summary>
        public DataMapConfiguration Clone()
        {
            return new DataMapConfiguration(Name, RowItem.Clone(), ColumnItem.Clone(), CellItem.Clone(),
                RowScale.Clone(), ColumnScale.Clone(), ColorMap.Clone(),
                RowPrecision, ColumnPrecision, CellPrecision, StatisticalValue,
                CellWidth, CellHeight);
        }

        #region Save

        public void Save()
        {
            // FileMode.Create replaces any existing file at this path, so saving a table whose
            // name maps to an existing file overwrites it.
            using (FileStream stream = new FileStream(FileName, FileMode.Create))
            {
                // Make sure stream is closed as soon as possible after function call
                SaveToStream(stream);
            }
        }

        private void SaveToStream(Stream stream)
        {
            // The writer is never closed here; the Flush at the end pushes its buffered output
            // into the stream before the caller's using block closes it, otherwise the file could
            // be left empty or cut short.
            XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8);
            writer.Formatting = Formatting.Indented;
            writer.Indentation = 2;
            writer.Namespaces = false;

            writer.WriteStartDocument();

            CultureInfo cultureInfo = CultureInfo.InvariantCulture;

            writer.WriteStartElement(XmlStrings.Tag_Configuration);
            // The culture's name goes into the capability-level attribute, which LoadFromStream
            // passes to CultureInfo.GetCultureInfo to choose the culture for parsing.
            writer.WriteAttributeString(XmlStrings.Tag_Attribute_CapabilityLevel, cultureInfo.Name);
            writer.WriteAttributeString(XmlStrings.Tag_version, CurrentCapabilityLevel);

            ToXml(writer, cultureInfo);

            writer.WriteEndElement();
            writer.Flush();
        }
        #endregion

        #region Load
        /// <summary>
        /// Opens read-only and lets any I/O, XML or parse error propagate; the manager's startup
        /// loop catches these and skips the file.
        /// </summary>
        public static DataMapConfiguration Load(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                return LoadFromStream(stream);
            }
        }

        private static DataMapConfiguration LoadFromStream(Stream stream)
        {
            XmlDocument document = new XmlDocument();
            // With no resolver, the document does not fetch external DTDs or entities the file
            // refers to.
            document.XmlResolver = null;
            document.Load(stream);

            XmlNode loggingConfiguration = XmlHelper.GetNodeByName(XmlStrings.Tag_Configuration, document.ChildNodes);

            CultureInfo cultureInfo = CultureInfo.GetCultureInfo(
                loggingConfiguration.Attributes[XmlStrings.Tag_Attribute_CapabilityLevel].Value);


            return FromXml(loggingConfiguration, cultureInfo);
        }
        #endregion

        /// <summary>
        /// Only the file at the path for the current name is touched, and nothing happens if it
        /// does not exist.
        /// </summary>
        public void Delete()
        {
            if (File.Exists(FileName))
            {
                File.Delete(FileName);
            }
        }
        #endregion
    }
}
