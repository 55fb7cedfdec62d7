/*
 * The graphs page's collection: the graph configuration with one series (GraphData) per enabled
 * item that received samples. StartCollecting clears the series and opens a collection, single
 * (one time window, then it stops itself) or continuous (until StopCollecting); each change of
 * state raises CollectionStateChanged. A configuration edited in the dialog is taken with
 * UpdateConfiguration and becomes the one the series follow at the next SynchronizeConfiguration.
 * A collection is written to and read back from an XML file or stream with its configuration, unit
 * system, VIN and series.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using WelmeBex.Interfaces.Plotting;
using WelmeBex.Plotting;
using WelmeBex.Utilities.Fuel;
using CollectionType = WelmeBex.Graphing.CollectionType;

namespace WelmeBex.OBD2.Applications.Logs
{
    using WelmeBex.OBD2.Applications.Properties;

    public class GraphCollection
    {
        private const string RootElement = "GraphCollection";
        private const string CultureAttribute = "culture";
        private const string VinElement = "VIN";
        private const string UnitSystemElement = "UnitSystem";
        private const string ConfigurationElement = "Configuration";
        private const string GraphElement = "Graph";
        private const string ItemIndexAttribute = "item";

        private readonly GraphConfiguration configuration;
        private readonly Dictionary<GraphItem, GraphData> graphData = new Dictionary<GraphItem, GraphData>();
        private readonly object syncLock = new object();
        private CollectionType collectionType = CollectionType.None;
        private UnitSystem unitSystem;
        private string vin;
        private bool configurationOutOfSync;
        private bool requiresReplot;

        /// <summary>
        /// The collection keeps the configuration object; the scan tool gives the unit system
        /// until a collection starts (null for a collection read from a file).
        /// </summary>
        public GraphCollection(GraphConfiguration configuration, ScanTool scanTool)
        {
            this.configuration = configuration;
            if (scanTool != null)
            {
                unitSystem = scanTool.UnitSystem;
            }
        }

        /// <summary>
        /// Raised when a collection starts or stops.
        /// </summary>
        public event EventHandler CollectionStateChanged;

        public GraphConfiguration Configuration
        {
            get { return configuration; }
        }

        public CollectionType CollectionType
        {
            get { return collectionType; }
        }

        public bool IsCollecting
        {
            get { return collectionType != CollectionType.None; }
        }

        /// <summary>
        /// True once any series holds a sample.
        /// </summary>
        public bool ContainsData
        {
            get
            {
                lock (syncLock)
                {
                    foreach (GraphData data in graphData.Values)
                    {
                        if (data.Count > 0)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// The unit system the values of the running (or last) collection are in.
        /// </summary>
        public UnitSystem UnitSystem
        {
            get { return unitSystem; }
        }

        /// <summary>
        /// The VIN of the vehicle the last collection read, or null.
        /// </summary>
        public string VIN
        {
            get { return vin; }
        }

        public int NumberOfGraphs
        {
            get { return configuration.NumberOfGraphs; }
        }

        /// <summary>
        /// True after the configuration or the series changed in a way the plot on screen does
        /// not show yet; the page clears it when it rebuilds the plot.
        /// </summary>
        public bool RequiresReplot
        {
            get { return requiresReplot; }
            set { requiresReplot = value; }
        }

        /// <summary>
        /// True after UpdateConfiguration until SynchronizeConfiguration.
        /// </summary>
        public bool ConfigurationOutOfSync
        {
            get { return configurationOutOfSync; }
        }

        /// <summary>
        /// The series with the item each belongs to, in configuration order.
        /// </summary>
        public List<KeyValuePair<GraphItem, GraphData>> GetPlottedData()
        {
            List<KeyValuePair<GraphItem, GraphData>> result = new List<KeyValuePair<GraphItem, GraphData>>();
            lock (syncLock)
            {
                foreach (GraphItem item in configuration)
                {
                    GraphData data;
                    if (item.Enabled && graphData.TryGetValue(item, out data))
                    {
                        result.Add(new KeyValuePair<GraphItem, GraphData>(item, data));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The series a sample of the PID goes to (created on its first sample), with the item
        /// that graphs it; null when no enabled item graphs the PID.
        /// </summary>
        public GraphData GetGraphData(PID pid, DateTime time, out GraphItem choice)
        {
            choice = configuration.GetItem(pid);
            return GetGraphData(choice);
        }

        /// <summary>
        /// The series a fuel figure goes to, as for a PID.
        /// </summary>
        public GraphData GetGraphData(FuelDisplayType fuelDisplayType, DateTime time, out GraphItem choice)
        {
            choice = configuration.GetItem(fuelDisplayType);
            return GetGraphData(choice);
        }

        private GraphData GetGraphData(GraphItem item)
        {
            if (item == null || !item.Enabled)
            {
                return null;
            }
            lock (syncLock)
            {
                GraphData data;
                if (!graphData.TryGetValue(item, out data))
                {
                    data = new GraphData(new PlotLabel(Resources.TimeText, WelmeBex.Resources.Units.Strings.SecondsShort));
                    data.Color = item.PlotColor;
                    data.TimeWindow = configuration.TimeWindow;
                    data.SlidingTimeWindow = collectionType == CollectionType.Continuous;
                    data.YScaleFactor = item.YScaleFactor;
                    data.YOffset = item.YOffset;
                    graphData.Add(item, data);
                }
                return data;
            }
        }

        /// <summary>
        /// Takes a series that received a sample. A single collection ends once a series has
        /// filled its time window.
        /// </summary>
        public void AddGraphData(GraphData data)
        {
            if (collectionType == CollectionType.Single && data.IsDone)
            {
                StopCollecting();
            }
        }

        /// <summary>
        /// Clears the series and starts collecting in the given unit system.
        /// </summary>
        public void StartCollecting(CollectionType type, UnitSystem unitSystem, string vin)
        {
            lock (syncLock)
            {
                graphData.Clear();
            }
            this.unitSystem = unitSystem;
            this.vin = vin;
            collectionType = type;
            requiresReplot = true;
            OnCollectionStateChanged();
        }

        public void StopCollecting()
        {
            if (collectionType != CollectionType.None)
            {
                collectionType = CollectionType.None;
                OnCollectionStateChanged();
            }
        }

        /// <summary>
        /// Takes the items and time window of the edited configuration; the series follow them
        /// at the next SynchronizeConfiguration, before the next collection starts.
        /// </summary>
        public void UpdateConfiguration(GraphConfiguration newConfiguration, ScanTool scanTool)
        {
            configuration.Overwrite(newConfiguration);
            configurationOutOfSync = true;
            requiresReplot = true;
        }

        /// <summary>
        /// Drops the series of items no longer configured and gives the others the items'
        /// colour, scale and the time window.
        /// </summary>
        public void SynchronizeConfiguration(ScanTool scanTool)
        {
            lock (syncLock)
            {
                List<GraphItem> configured = new List<GraphItem>(configuration);
                foreach (GraphItem item in new List<GraphItem>(graphData.Keys))
                {
                    if (!configured.Contains(item) || !item.Enabled)
                    {
                        graphData.Remove(item);
                    }
                    else
                    {
                        GraphData data = graphData[item];
                        data.Color = item.PlotColor;
                        data.TimeWindow = configuration.TimeWindow;
                        data.YScaleFactor = item.YScaleFactor;
                        data.YOffset = item.YOffset;
                    }
                }
            }
            if (scanTool != null)
            {
                unitSystem = scanTool.UnitSystem;
            }
            configurationOutOfSync = false;
            requiresReplot = true;
        }

        #region Files

        public void WriteGraphCollection(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Create))
            {
                WriteGraphCollection(stream);
            }
        }

        public void WriteGraphCollection(Stream stream)
        {
            CultureInfo cultureInfo = CultureInfo.InvariantCulture;
            XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8);
            writer.Formatting = Formatting.Indented;
            writer.WriteStartDocument();
            writer.WriteStartElement(RootElement);
            writer.WriteAttributeString(CultureAttribute, cultureInfo.Name);
            writer.WriteElementString(VinElement, vin ?? string.Empty);
            writer.WriteElementString(UnitSystemElement, unitSystem.ToString());
            writer.WriteStartElement(ConfigurationElement);
            configuration.ToXml(writer, cultureInfo);
            writer.WriteEndElement();
            List<GraphItem> items = new List<GraphItem>(configuration);
            foreach (KeyValuePair<GraphItem, GraphData> series in GetPlottedData())
            {
                if (series.Value.YPlotLabel == null)
                {
                    continue;
                }
                writer.WriteStartElement(GraphElement);
                writer.WriteAttributeString(ItemIndexAttribute, items.IndexOf(series.Key).ToString(cultureInfo));
                series.Value.ToXml(writer, cultureInfo);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Flush();
        }

        public static GraphCollection ReadGraphCollection(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                return ReadGraphCollection(stream);
            }
        }

        public static GraphCollection ReadGraphCollection(Stream stream)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(stream);
            XmlNode root = document[RootElement];
            if (root == null)
            {
                throw new InvalidDataException(RootElement);
            }
            CultureInfo cultureInfo = CultureInfo.GetCultureInfo(root.Attributes[CultureAttribute].Value);
            GraphConfiguration configuration = GraphConfiguration.FromXml(root[ConfigurationElement], cultureInfo);
            GraphCollection collection = new GraphCollection(configuration, null);
            collection.vin = root[VinElement] != null ? root[VinElement].InnerText : null;
            if (root[UnitSystemElement] != null)
            {
                collection.unitSystem = (UnitSystem)Enum.Parse(typeof(UnitSystem), root[UnitSystemElement].InnerText);
            }
            List<GraphItem> items = new List<GraphItem>(configuration);
            foreach (XmlNode node in root.ChildNodes)
            {
                if (node.Name != GraphElement)
                {
                    continue;
                }
                int index = int.Parse(node.Attributes[ItemIndexAttribute].Value, cultureInfo);
                if (index >= 0 && index < items.Count && !collection.graphData.ContainsKey(items[index]))
                {
                    collection.graphData.Add(items[index], GraphData.FromXml(node, cultureInfo));
                }
            }
            collection.requiresReplot = true;
            return collection;
        }

        #endregion

        private void OnCollectionStateChanged()
        {
            EventHandler handler = CollectionStateChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
