/*
 * Describes one plotted quantity: which LoggableItem to plot, its color, and which graph it
 * appears on. It also holds how its Y values are scaled and offset, its Y-axis scaling, and
 * whether it is enabled and smoothed. GraphCollection reads these settings into a GraphDataSource,
 * and ToXml writes them as a Graph element inside GraphConfiguration's XML.
 */
#region Using Directives

using System.Globalization;
using System.Xml;

using WelmeBex.Core.Graphics;
using WelmeBex.Utilities;

#endregion

namespace WelmeBex.Graphing
{
    public class GraphItem
    {
        /// <summary>
        /// Defaults are graph 0, scale 1, offset 0, BuiltIn axis scaling, enabled and not smoothed.
        /// </summary>
        public GraphItem(LoggableItem loggableItem, Color plotColor)
        {
            item = loggableItem;
            PlotColor = plotColor;

            GraphNumber = 0;
            yScaleFactor = 1.0f;

            yAxisScaling = new AxisScaling();

            enabled = true;
            isSmoothingEnabled = false;
        }

        public LoggableItem Item
        {
            get
            {
                return item;
            }
            set
            {
                item = value;
            }
        }

        public Color PlotColor
        {
            get
            {
                return plotColor;
            }
            set
            {
                plotColor = value;
            }
        }

        /// <summary>
        /// Stored as float; GraphDataSource takes it as a double and plots the reading times scale
        /// plus offset.
        /// </summary>
        public float YScaleFactor
        {
            get
            {
                return yScaleFactor;
            }
            set
            {
                yScaleFactor = value;
            }
        }

        public float YOffset
        {
            get
            {
                return yOffset;
            }
            set
            {
                yOffset = value;
            }
        }

        /// <summary>
        /// Graph numbers count from 0; GraphConfiguration.NumberOfGraphs is the highest one plus
        /// one.
        /// </summary>
        public int GraphNumber
        {
            get
            {
                return graphNumber;
            }
            set
            {
                graphNumber = value;
            }
        }

        /// <summary>
        /// The setter is private, but the returned object is mutable, and changes to it carry into
        /// series that GraphCollection configures afterwards.
        /// </summary>
        public AxisScaling YAxisScaling
        {
            get
            {
                return yAxisScaling;
            }
            private set
            {
                yAxisScaling = value;
            }
        }

        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }

        public bool Smoothing
        {
            get
            {
                return isSmoothingEnabled;
            }
            set
            {
                isSmoothingEnabled = value;
            }
        }

        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteStartElement("Graph");
            writer.WriteAttributeString("graph_number", graphNumber.ToString(cultureInfo));

            // The item writes its own XML between the graph number and the color.
            item.ToXml(writer, cultureInfo);

            writer.WriteStartElement("Color");
            // Only red, green and blue are written.
            writer.WriteAttributeString("red", plotColor.R.ToString(cultureInfo));
            writer.WriteAttributeString("green", plotColor.G.ToString(cultureInfo));
            writer.WriteAttributeString("blue", plotColor.B.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement("YAxisMultiplier");
            writer.WriteAttributeString("Value", yScaleFactor.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement("YAxisOffset");
            writer.WriteAttributeString("Value", yOffset.ToString(cultureInfo));
            writer.WriteEndElement();

            yAxisScaling.ToXml(writer, cultureInfo);

            // Enabled and Smoothing are written only when they differ from the constructor's
            // defaults, so an absent element means enabled and unsmoothed.
            bool isDisabled = !enabled;

            if (isDisabled)
            {
                writer.WriteStartElement("Enabled");
                writer.WriteAttributeString("Value", "False");
                writer.WriteEndElement();
            }

            if (isSmoothingEnabled)
            {
                writer.WriteStartElement("Smoothing");
                writer.WriteAttributeString("Value", "True");
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        LoggableItem item;
        Color plotColor;
        float yScaleFactor;
        float yOffset;
        int graphNumber;
        AxisScaling yAxisScaling;
        bool enabled;
        bool isSmoothingEnabled;
    }
}
