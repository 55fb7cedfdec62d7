/*
 * Ordered list of GraphItems plus a time window and a sampling setting, which GraphCollection
 * reads to build its series. ToXml writes them as a LoggingConfig element holding a TimeAxis, an
 * optional SampleRateOverride and one Graph element per item. Save writes that XML to a file in
 * invariant culture, and Import replaces the contents with another configuration's items and
 * settings.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Collections;
using System.Globalization;
using System.Xml;

using WelmeBex.Core;
using WelmeBex.Core.Graphics;
using WelmeBex.OBD2.Definitions;
using WelmeBex.OBD2.Parameters;
using WelmeBex.OBD2.Parameters.Base;
using WelmeBex.OBD2.Utilities;
using WelmeBex.Resources;
using WelmeBex.Utilities;

#endregion

namespace WelmeBex.Graphing
{
    public class GraphConfiguration : IEnumerable<GraphItem>
    {
        public static string FileExtension => FileExtensionName;

        public GraphConfiguration()
        {
            graphItems = new List<GraphItem>();

            // A new configuration uses a time window of 60 and default sampling.
            timeWindow = 60.0f;
            Sampling = CollectionSampling.Default;
        }

        GraphConfiguration(List<GraphItem> graphItems)
        {
            this.graphItems = graphItems;
        }

        internal IReadOnlyList<GraphItem> GraphItems => graphItems;

        public float TimeWindow
        {
            get
            {
                return timeWindow;
            }
            set
            {
                timeWindow = value;
            }
        }

        /// <summary>
        /// One more than the highest graph number, since graphs are numbered from 0. Items on
        /// graphs 0 and 2 give 3, an empty list gives 1, and negative numbers never raise the
        /// count.
        /// </summary>
        public int NumberOfGraphs
        {
            get
            {
                int totalGraphs = 0;

                foreach (var item in graphItems)
                {
                    if (item.GraphNumber > totalGraphs)
                    {
                        totalGraphs = item.GraphNumber;
                    }
                }

                return totalGraphs + 1;
            }
        }

        public CollectionSampling Sampling
        {
            set
            {
                sampling = value;
            }
        }

        public int NumberOfItems => graphItems.Count;

        public IEnumerator<GraphItem> GetEnumerator()
        {
            return graphItems.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void RemoveItem(GraphItem graphItem)
        {
            // Removes the first matching item and does nothing if it is absent, as List.Remove
            // does.
            graphItems.Remove(graphItem);
        }

        public void Save(string fileName)
        {
            var output = new StringWriter();
            // Invariant culture keeps the written numbers independent of the machine's locale, and
            // the XML declaration is left out of the file.
            var writer = XmlWriter.Create(output, new XmlWriterSettings { OmitXmlDeclaration = true });

            ToXml(writer, CultureInfo.InvariantCulture);

            writer.Flush();

            var contents = output.ToString();
            output.Close();

            File.WriteAllText(fileName, contents);
        }

        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteStartElement(FileExtensionName);
            writer.WriteAttributeString("version", FileVersion);

            writer.WriteStartElement("TimeAxis");
            writer.WriteAttributeString("TimeWindow", timeWindow.ToString(cultureInfo));
            writer.WriteEndElement();

            // The override is written only for non-default sampling. Values at or above Sample100
            // are written as Sample100, the Sample75 and Sample50 thresholds follow in the same
            // way, and anything lower is written as None.
            if (sampling != CollectionSampling.Default)
            {
                writer.WriteStartElement("SampleRateOverride");
                writer.WriteAttributeString("Sampling", sampling >= CollectionSampling.Sample100 ?
                                            "Sample100" : sampling >= CollectionSampling.Sample75 ?
                                            "Sample75" : sampling >= CollectionSampling.Sample50 ?
                                            "Sample50" : "None");
                writer.WriteEndElement();
            }

            writer.WriteStartElement("Graphs");
            // Disabled items are written too, each item saving its own enabled state.
            foreach (var item in graphItems)
            {
                item.ToXml(writer, cultureInfo);
            }
            writer.WriteEndElement();

            writer.WriteEndElement();

            writer.Flush();
        }

        public void Import(GraphConfiguration config)
        {
            graphItems.Clear();

            // Items are added by reference, so both configurations then share the same GraphItem
            // objects.
            timeWindow = config.timeWindow;
            sampling = config.sampling;

            foreach (var i in config.GraphItems)
            {
                graphItems.Add(i);
            }
        }

        static readonly string FileVersion = GraphAppearance.FileVersionNumber;

        readonly List<GraphItem> graphItems;

        float timeWindow;
        CollectionSampling sampling;

        static readonly string FileExtensionName = "LoggingConfig";
    }
}
