/*
 * What the PID monitor grid (PIDMonitorData) shows, as edited in DataGridConfigurationDisplay.
 * In simple mode six switches pick whole groups of PIDs (all or the numeric supported SAE PIDs,
 * fuel usage, user-defined, plugin and custom PIDs); in advanced mode the grid lists exactly the
 * loggable items added to the configuration. The configuration is kept as an XML file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using App.Options;
using WelmeBex.Utilities;
using WelmeBex.Utilities.Fuel;

namespace WelmeBex.OBD2.Applications
{
    /// <summary>
    /// The simple mode's six switches.
    /// </summary>
    public class SimpleConfigurationSettings
    {
        public SimpleConfigurationSettings(bool allSupportedSAEPIDs, bool numericSupportedSAEPIDs, bool fuelUsage,
            bool userDefinedPIDs, bool pluginPIDs, bool customPIDs)
        {
            AllSupportedSAEPIDs = allSupportedSAEPIDs;
            NumericSupportedSAEPIDs = numericSupportedSAEPIDs;
            FuelUsage = fuelUsage;
            UserDefinedPIDs = userDefinedPIDs;
            PluginPIDs = pluginPIDs;
            CustomPIDs = customPIDs;
        }

        public bool AllSupportedSAEPIDs { get; private set; }
        public bool NumericSupportedSAEPIDs { get; private set; }
        public bool FuelUsage { get; private set; }
        public bool UserDefinedPIDs { get; private set; }
        public bool PluginPIDs { get; private set; }
        public bool CustomPIDs { get; private set; }
    }

    /// <summary>
    /// One loggable item of the advanced mode's list, with whether it is shown.
    /// </summary>
    public class DataGridConfigurationItem
    {
        public DataGridConfigurationItem(LoggableItem loggableItem)
        {
            LoggableItem = loggableItem;
            Enabled = true;
        }

        public LoggableItem LoggableItem { get; private set; }

        public string Name
        {
            get { return LoggableItem.DescriptiveName; }
        }

        public bool Enabled { get; set; }
    }

    /// <summary>
    /// A list of loggable items, each at most once.
    /// </summary>
    public class LoggableItemConfiguration : IEnumerable<DataGridConfigurationItem>
    {
        protected List<DataGridConfigurationItem> items = new List<DataGridConfigurationItem>();

        public void AddItem(DataGridConfigurationItem item)
        {
            items.Add(item);
        }

        public void RemoveItem(DataGridConfigurationItem item)
        {
            items.Remove(item);
        }

        public bool Contains(LoggableItem loggableItem)
        {
            return items.Any(item => item.LoggableItem.IsEqualTo(loggableItem));
        }

        /// <summary>
        /// The PIDs the shown items need polled, each once.
        /// </summary>
        public PID[] GetRequiredPIDs()
        {
            return items.Where(item => item.Enabled).SelectMany(item => item.LoggableItem.GetRequiredPIDs()).Distinct().ToArray();
        }

        public IEnumerator<DataGridConfigurationItem> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class DataGridConfiguration : LoggableItemConfiguration
    {
        public const string FileExtension = "dgc";

        private const string RootElement = "DataGridConfiguration";
        private const string CultureAttribute = "Culture";
        private const string ModeElement = "Mode";
        private const string SimpleElement = "Simple";
        private const string ItemElement = "Item";
        private const string EnabledAttribute = "Enabled";

        public DataGridConfiguration()
        {
            ConfigurationMode = DetailLevel.Simple;
            SimpleConfigurationSettings = new SimpleConfigurationSettings(false, true, false, false, false, false);
        }

        public DetailLevel ConfigurationMode { get; set; }

        public SimpleConfigurationSettings SimpleConfigurationSettings { get; set; }

        /// <summary>
        /// In simple mode every PID the monitor reads is shown; in advanced mode only the shown
        /// items' PIDs.
        /// </summary>
        public bool Contains(PID pid)
        {
            if (ConfigurationMode == DetailLevel.Simple)
                return true;
            return items.Any(item => item.Enabled && item.LoggableItem.GetRequiredPIDs().Contains(pid));
        }

        public bool Contains(FuelDisplayType fuelDisplayType)
        {
            if (ConfigurationMode == DetailLevel.Simple)
                return SimpleConfigurationSettings.FuelUsage;
            return items.Any(item => item.Enabled && item.LoggableItem is FuelLoggableItem
                && ((FuelLoggableItem)item.LoggableItem).FuelDisplayType == fuelDisplayType);
        }

        public DataGridConfiguration Clone()
        {
            DataGridConfiguration clone = new DataGridConfiguration();
            clone.Copy(this);
            return clone;
        }

        /// <summary>
        /// Takes over the other configuration's mode, switches and items.
        /// </summary>
        public void Copy(DataGridConfiguration other)
        {
            ConfigurationMode = other.ConfigurationMode;
            SimpleConfigurationSettings = other.SimpleConfigurationSettings;
            items = other.items.Select(item => new DataGridConfigurationItem(item.LoggableItem.Clone()) { Enabled = item.Enabled }).ToList();
        }

        public void Save(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Create))
            {
                XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
                CultureInfo culture = CultureInfo.InvariantCulture;
                writer.WriteStartDocument();
                writer.WriteStartElement(RootElement);
                writer.WriteAttributeString(CultureAttribute, culture.Name);
                writer.WriteElementString(ModeElement, ConfigurationMode.ToString());
                writer.WriteStartElement(SimpleElement);
                writer.WriteAttributeString("AllSupportedSAEPIDs", SimpleConfigurationSettings.AllSupportedSAEPIDs.ToString());
                writer.WriteAttributeString("NumericSupportedSAEPIDs", SimpleConfigurationSettings.NumericSupportedSAEPIDs.ToString());
                writer.WriteAttributeString("FuelUsage", SimpleConfigurationSettings.FuelUsage.ToString());
                writer.WriteAttributeString("UserDefinedPIDs", SimpleConfigurationSettings.UserDefinedPIDs.ToString());
                writer.WriteAttributeString("PluginPIDs", SimpleConfigurationSettings.PluginPIDs.ToString());
                writer.WriteAttributeString("CustomPIDs", SimpleConfigurationSettings.CustomPIDs.ToString());
                writer.WriteEndElement();
                foreach (DataGridConfigurationItem item in items)
                {
                    writer.WriteStartElement(ItemElement);
                    writer.WriteAttributeString(EnabledAttribute, item.Enabled.ToString());
                    LoggableItem.SaveItem(item.LoggableItem, writer, culture);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Close();
            }
        }

        /// <summary>
        /// Items whose type no loader knows are left out.
        /// </summary>
        public static DataGridConfiguration Load(string fileName)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(fileName);
            XmlNode root = document[RootElement];
            CultureInfo culture = CultureInfo.GetCultureInfo(root.Attributes[CultureAttribute].Value);
            DataGridConfiguration configuration = new DataGridConfiguration();
            configuration.ConfigurationMode = (DetailLevel)Enum.Parse(typeof(DetailLevel), root[ModeElement].InnerText);
            XmlNode simple = root[SimpleElement];
            configuration.SimpleConfigurationSettings = new SimpleConfigurationSettings(
                bool.Parse(simple.Attributes["AllSupportedSAEPIDs"].Value),
                bool.Parse(simple.Attributes["NumericSupportedSAEPIDs"].Value),
                bool.Parse(simple.Attributes["FuelUsage"].Value),
                bool.Parse(simple.Attributes["UserDefinedPIDs"].Value),
                bool.Parse(simple.Attributes["PluginPIDs"].Value),
                bool.Parse(simple.Attributes["CustomPIDs"].Value));
            foreach (XmlNode node in root.SelectNodes(ItemElement))
            {
                LoggableItem loggableItem = LoggableItem.LoadItem(node.FirstChild, culture);
                if (loggableItem != null)
                    configuration.AddItem(new DataGridConfigurationItem(loggableItem) { Enabled = bool.Parse(node.Attributes[EnabledAttribute].Value) });
            }
            return configuration;
        }
    }
}
