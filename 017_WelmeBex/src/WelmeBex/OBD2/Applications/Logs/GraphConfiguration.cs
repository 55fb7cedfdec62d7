/*
 * Keeps a list of plotted readings, each a GraphItem that pairs a LoggableItem with its colour, Y
 * scale, Y offset, chart number, axis scaling and on/off flag, plus a shared visible time span in
 * TimeWindow. Save writes a Configuration root holding its culture name and a version string,
 * formatting all numbers with the invariant culture. Load reads that culture back and parses with
 * it, so numbers written on one machine are read the same way on another. Clone copies items
 * deeply, while Overwrite shares them. GetRequiredPIDs merges the PIDs needed by every enabled
 * item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using WelmeBex.Utilities;
using System.Drawing;
using WelmeBex.Utilities.Fuel;
using System.Xml;
using WelmeBex.Interfaces.Plotting;

namespace WelmeBex.OBD2.Applications.Logs
{
    /// <summary>
    /// Defaults for a new item are scale 1, offset 0, chart 0 and enabled, and FromXml keeps these
    /// whenever an element is absent.
    /// </summary>
    public class GraphItem
    {
        public GraphItem(LoggableItem loggableItem, Color plotColor)
        {
            Item = loggableItem;
            PlotColor = plotColor;
        }

        public LoggableItem Item { get; set; }
        public Color PlotColor { get; set; }

        float yScaleFactor=1.0f;
        public float YScaleFactor
        {
            get { return yScaleFactor; }
            set { yScaleFactor = value; }
        }

        float yOffset;
        public float YOffset
        {
            get { return yOffset; }
            set { yOffset = value; }
        }

        uint graphNumber;
        public uint GraphNumber
        {
            get { return graphNumber; }
            set { graphNumber = value; }
        }

        /// <summary>
        /// There is no setter, so callers change the existing AxisScaling object in place; only
        /// FromXml and Clone swap in a new instance.
        /// </summary>
        AxisScaling yAxisScaling = new AxisScaling();
        public AxisScaling YAxisScaling
        {
            get { return yAxisScaling; }
        }

        bool enabled = true;
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        /// <summary>
        /// Matching is by PID value, not by LoggableItem reference, so two separate PIDLoggableItem
        /// objects for the same PID are the same entry; items of any other type never match.
        /// </summary>
        public bool IsItem(PID pid)
        {
            return Item is PIDLoggableItem && ((PIDLoggableItem)Item).PID == pid;
        }

        public bool IsItem(FuelDisplayType fuelDisplayType)
        {
            return Item is FuelLoggableItem && ((FuelLoggableItem)Item).FuelDisplayType == fuelDisplayType;
        }

        /// <summary>
        /// Returns null when LoadItem yields no item. LoggableItem and PlotColor must be present,
        /// while the other children are optional and looked up by name, so their order in the file
        /// does not matter.
        /// </summary>
        public static GraphItem FromXml(XmlNode node, System.Globalization.CultureInfo cultureInfo)
        {
            LoggableItem li = LoggableItem.LoadItem(node["LoggableItem"], cultureInfo);
            if (li == null) return null;
            GraphItem result = new GraphItem(li, WelmeBex.Interfaces.Utility.StringToColor(node["PlotColor"].InnerText));
            if (node["YScaleFactor"] != null)
            {
                result.yScaleFactor = float.Parse(node["YScaleFactor"].InnerText, cultureInfo);
            }
            if (node["YOffset"] != null)
            {
                result.yOffset = float.Parse(node["YOffset"].InnerText, cultureInfo);
            }
            if (node["GraphNumber"] != null)
            {
                result.graphNumber = uint.Parse(node["GraphNumber"].InnerText, cultureInfo);
            }
            if(node["YAxisScaling"]!=null)
            {
                result.yAxisScaling = AxisScaling.FromXml(node["YAxisScaling"], cultureInfo);
            }
            if (node["Enabled"] != null)
            {
                // Culture is not needed here because ToXml writes the bool as "True" or "False",
                // which bool.Parse accepts.
                result.enabled = bool.Parse(node["Enabled"].InnerText);
            }
            return result;
        }

        /// <summary>
        /// Writes only the child elements, so the caller must open and close the surrounding
        /// GraphItem element, as GraphConfiguration.ToXml does.
        /// </summary>
        public void ToXml(XmlWriter writer, System.Globalization.CultureInfo cultureInfo)
        {
            writer.WriteStartElement("LoggableItem");
            LoggableItem.SaveItem(Item, writer, cultureInfo);
            writer.WriteEndElement();

            writer.WriteStartElement("PlotColor");
            writer.WriteString(WelmeBex.Interfaces.Utility.ColorToString(PlotColor));
            writer.WriteEndElement();

            writer.WriteStartElement("YScaleFactor");
            writer.WriteString(yScaleFactor.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement("YOffset");
            writer.WriteString(yOffset.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement("GraphNumber");
            writer.WriteString(graphNumber.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement("YAxisScaling");
            yAxisScaling.ToXml(writer, cultureInfo);
            writer.WriteEndElement();

            writer.WriteStartElement("Enabled");
            writer.WriteString(enabled.ToString(cultureInfo));
            writer.WriteEndElement();
        }

        /// <summary>
        /// Copies the LoggableItem and the AxisScaling so that editing the copy leaves the original
        /// unchanged; Color is a struct and is copied by value.
        /// </summary>
        public GraphItem Clone()
        {
            GraphItem graphItem = new GraphItem(Item.Clone(), this.PlotColor);
            graphItem.yScaleFactor = this.yScaleFactor;
            graphItem.yOffset = this.yOffset;
            graphItem.graphNumber = this.graphNumber;
            graphItem.yAxisScaling = this.yAxisScaling.Clone();
            graphItem.enabled = this.enabled;
            return graphItem;
        }
    }

    public class GraphConfiguration : IEnumerable<GraphItem>
    {
        public GraphConfiguration()
            : this(new List<GraphItem>())
        {
        }

        /// <summary>
        /// Takes the given list as its own without copying it; FromXml and Clone hand over freshly
        /// built lists.
        /// </summary>
        private GraphConfiguration(List<GraphItem> graphItems)
        {
            this.graphItems = graphItems;
        }

        /// <summary>
        /// Values below 1 are ignored without error, so setting 0.5 keeps the old span. FromXml and
        /// Clone set the field directly and skip this check.
        /// </summary>
        public float TimeWindow
        {
            get { return timeWindow; }
            set
            {
                if (timeWindow == value) return;
                if (value < 1.0f) return;
                timeWindow = value;
            }
        }

        /// <summary>
        /// Returns the highest GraphNumber among enabled items plus one, and at least 1. For
        /// example, enabled items on charts 0 and 2 and a disabled one on chart 5 give 3, and the
        /// empty chart 1 is still counted.
        /// </summary>
        public int NumberOfGraphs
        {
            get
            {
                uint result = 1;
                foreach (GraphItem gi in graphItems)
                {
                    if (!gi.Enabled) continue;
                    result = Math.Max(result, gi.GraphNumber + 1);
                }
                return (int) result;
            }
        }

        /// <summary>
        /// An item whose PID or fuel display type is already present is dropped silently, so the
        /// first one added is the one kept. Contains is false for any other LoggableItem type, so
        /// such items are always added.
        /// </summary>
        public void AddItem(GraphItem graphItem)
        {
            if (!Contains(graphItem.Item))
            {
                graphItems.Add(graphItem);
            }
        }

        /// <summary>
        /// GraphItem does not override Equals, so only the same object instance is removed, not a
        /// different item for the same reading.
        /// </summary>
        public void RemoveItem(GraphItem graphItem)
        {
            if (graphItems.Contains(graphItem))
            {
                graphItems.Remove(graphItem);
            }
        }

        /// <summary>
        /// Picks the lookup from the runtime type of the item and returns the first entry that
        /// matches, or null when nothing matches or the type is neither PID nor fuel.
        /// </summary>
        public GraphItem GetItem(LoggableItem loggableItem)
        {
            if (loggableItem is PIDLoggableItem)
                return GetItem(((PIDLoggableItem)loggableItem).PID);
            if (loggableItem is FuelLoggableItem)
                return GetItem(((FuelLoggableItem)loggableItem).FuelDisplayType);
            return null;
        }

        public GraphItem GetItem(PID pid)
        {
            foreach (GraphItem loggableItem in graphItems)
            {
                if (loggableItem.IsItem(pid)) return loggableItem;
            }
            return null;
        }

        public GraphItem GetItem(FuelDisplayType fuelDisplayType)
        {
            foreach (GraphItem loggableItem in graphItems)
            {
                if (loggableItem.IsItem(fuelDisplayType)) return loggableItem;
            }
            return null;
        }

        public bool Contains(LoggableItem loggableItem)
        {
            if (loggableItem is PIDLoggableItem)
                return Contains(((PIDLoggableItem)loggableItem).PID);
            if (loggableItem is FuelLoggableItem)
                return Contains(((FuelLoggableItem)loggableItem).FuelDisplayType);
            return false;
        }

        public bool Contains(PID pid)
        {
            foreach (GraphItem loggableItem in graphItems)
            {
                if (loggableItem.IsItem(pid)) return true;
            }
            return false;
        }

        public bool Contains(FuelDisplayType fuelDisplayType)
        {
            foreach (GraphItem loggableItem in graphItems)
            {
                if (loggableItem.IsItem(fuelDisplayType)) return true;
            }
            return false;
        }

        /// <summary>
        /// FileMode.Create replaces any existing file. The culture is written as an attribute
        /// because Load needs it to parse the numbers back.
        /// </summary>
        public void Save(string fileName)
        {
            using (System.IO.FileStream fileStream = new System.IO.FileStream(fileName, System.IO.FileMode.Create))
            {
                XmlTextWriter writer = new XmlTextWriter(fileStream, Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 2;
                writer.Namespaces = false;
                writer.WriteStartDocument();
                System.Globalization.CultureInfo cultureInfo = System.Globalization.CultureInfo.InvariantCulture;
                writer.WriteStartElement("Configuration");
                writer.WriteAttributeString("culture", cultureInfo.Name);
                writer.WriteAttributeString("version",VERSION);
                ToXml(writer, cultureInfo);
                writer.WriteEndElement();
                // Closing the writer flushes buffered XML before the using block disposes the
                // stream.
                writer.Close();
            }
        }

        /// <summary>
        /// TimeWindow is written before Items, and items keep their list order, so a reload gives
        /// the same order and the same NumberOfGraphs.
        /// </summary>
        public void ToXml(XmlWriter writer, System.Globalization.CultureInfo cultureInfo)
        {
            writer.WriteStartElement("TimeWindow");
            writer.WriteString(timeWindow.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement("Items");
            foreach (GraphItem li in graphItems)
            {
                writer.WriteStartElement("GraphItem");
                li.ToXml(writer, cultureInfo);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Returns null when there is no Configuration root. The culture attribute must be present,
        /// and the version attribute is not read.
        /// </summary>
        public static GraphConfiguration Load(string fileName)
        {
            GraphConfiguration config = null;
            using (System.IO.FileStream fileStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                XmlDocument document = new XmlDocument();
                // With no resolver, the document does not fetch external DTDs or entities named in
                // the file.
                document.XmlResolver = null;
                document.Load(fileStream);
                XmlNode configNode = XmlHelper.GetNodeByName("Configuration", document.ChildNodes);
                if (configNode != null)
                {
                    System.Globalization.CultureInfo cultureInfo = System.Globalization.CultureInfo.GetCultureInfo((string)configNode.Attributes["culture"].Value);
                    config = FromXml(configNode, cultureInfo);
                }
            }
            return config;
        }

        /// <summary>
        /// TimeWindow and Items are required. Children not named GraphItem, and items whose
        /// LoggableItem cannot be loaded, are skipped. Unlike AddItem, duplicate readings are not
        /// filtered here.
        /// </summary>
        public static GraphConfiguration FromXml(XmlNode xmlNode, System.Globalization.CultureInfo cultureInfo)
        {
            float timeWindow = float.Parse(xmlNode["TimeWindow"].InnerText, cultureInfo);
            List<GraphItem> result = new List<GraphItem>();
            foreach (XmlNode subNode in xmlNode["Items"].ChildNodes)
            {
                if (subNode.Name == "GraphItem")
                {
                    GraphItem gi = GraphItem.FromXml(subNode, cultureInfo);
                    if (gi != null)
                        result.Add(gi);
                }
            }
            return new GraphConfiguration(result) { timeWindow = timeWindow };
        }

        const string VERSION = "1.00";

        public const string FileExtension = "gcfg";

        private List<GraphItem> graphItems;
        private float timeWindow = 10.0f;

        /// <summary>
        /// Each item is cloned, so the copy can be edited, for example in a settings dialog,
        /// without touching this instance.
        /// </summary>
        public GraphConfiguration Clone()
        {
            List<GraphItem> list = new List<GraphItem>();
            foreach (GraphItem gi in graphItems)
            {
                list.Add(gi.Clone());
            }
            return new GraphConfiguration(list) { timeWindow = this.timeWindow };
        }

        /// <summary>
        /// Keeps this list object but fills it with the same GraphItem instances as the source, so
        /// later edits to an item show in both configurations.
        /// </summary>
        internal void Overwrite(GraphConfiguration graphConfiguration)
        {
            this.graphItems.Clear();
            this.graphItems.AddRange(graphConfiguration.graphItems);
            this.timeWindow = graphConfiguration.timeWindow;
        }

        /// <summary>
        /// Skips disabled items and those without a LoggableItem. Each PID appears once, in
        /// first-seen order: items needing {A, B} and {B, C} give [A, B, C].
        /// </summary>
        public PID[] GetRequiredPIDs()
        {
            List<PID> result = new List<PID>();
            foreach (GraphItem gi in graphItems)
            {
                if (gi.Item == null || !gi.Enabled) continue;
                foreach (PID pid in gi.Item.GetRequiredPIDs())
                {
                    if (!result.Contains(pid)) result.Add(pid);
                }
            }
            return result.ToArray();
        }

        #region IEnumerable<GraphItem> Members

        /// <summary>
        /// Enumerates the live list, so adding or removing items while a loop runs throws
        /// InvalidOperationException.
        /// </summary>
        public IEnumerator<GraphItem> GetEnumerator()
        {
            return graphItems.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return graphItems.GetEnumerator();
        }

        #endregion
    }
}
