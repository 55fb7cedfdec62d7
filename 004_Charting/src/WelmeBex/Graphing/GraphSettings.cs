/*
 * Holds display options for the logging graphs: a layout grid, switches for axis lines, legend and
 * axis labels, the Y-axis side and three font sizes. The font sizes are stored as given and are
 * clamped only when read through the Limited properties. ToXml writes a LoggingGraphSettings
 * element and leaves out the options that still have their default; Save writes it to a file in
 * invariant culture.
 */
#region Using Directives

using System;
using System.IO;
using System.Globalization;
using System.Xml;

using WelmeBex.Resources;

#endregion

namespace WelmeBex.Graphing
{
    public class GraphSettings
    {
        /// <summary>
        /// By default everything is shown, the Y axis is on the left, and the font sizes are 12, 10
        /// and 11, matching the Default constants below.
        /// </summary>
        public GraphSettings(GraphLayout layout)
        {
            Layout = layout;

            ShowAxisLines = true;
            ShowLegend = true;

            ShowXAxisLabels = true;
            ShowYAxisLabels = true;

            YAxisPosition = YAxisPosition.Left;

            AxisTitleFontSize = 12.0;

            AxisNumberLabelsFontSize = 10.0;

            LegendLabelFontSize = 11.0;
        }

        /// <summary>
        /// Without a layout, a 1 by 1 grid is used.
        /// </summary>
        public GraphSettings()
            : this(new GraphLayout(1, 1))
        {
        }

        public GraphLayout Layout
        {
            get;
        }

        public bool ShowAxisLines
        {
            set
            {
                showAxisLines_ = value;
            }
        }

        public bool ShowLegend
        {
            set
            {
                showLegend_ = value;
            }
        }

        public bool ShowXAxisLabels
        {
            set
            {
                showXAxisLabels_ = value;
            }
        }

        public bool ShowYAxisLabels
        {
            set
            {
                showYAxisLabels_ = value;
            }
        }

        public YAxisPosition YAxisPosition
        {
            set
            {
                yAxisPosition_ = value;
            }
        }

        public double AxisTitleFontSize
        {
            set
            {
                axisTitleFontSize_ = value;
            }
        }

        public double LimitedAxisTitleFontSize
        {
            get
            {
                // Clamped to 6 through 28: 30 reads as 28, 4 reads as 6, and 12 is unchanged.
                return Math.Min(Math.Max(axisTitleFontSize_, MinAxisTitleFontSize), MaxAxisTitleFontSize);
            }
        }

        public double AxisNumberLabelsFontSize
        {
            set
            {
                axisNumberLabelsFontSize_ = value;
            }
        }

        public double LimitedAxisNumberLabelsFontSize
        {
            get
            {
                // Clamped to 4 through 24: 2 reads as 4 and 30 reads as 24.
                return Math.Min(Math.Max(axisNumberLabelsFontSize_, MinAxisNumberLabelsFontSize),
                                                                        MaxAxisNumberLabelsFontSize);
            }
        }

        public double LegendLabelFontSize
        {
            set
            {
                legendLabelFontSize_ = value;
            }
        }

        public double LimitedLegendLabelFontSize
        {
            get
            {
                // Clamped to 6 through 24: 5 reads as 6 and 26 reads as 24.
                return Math.Min(Math.Max(legendLabelFontSize_, MinLegendLabelFontSize), MaxLegendLabelFontSize);
            }
        }

        public void Save(string fileName)
        {
            var output = new StringWriter();
            var writer = XmlWriter.Create(output, new XmlWriterSettings { OmitXmlDeclaration = true });

            ToXml(writer, CultureInfo.InvariantCulture);

            writer.Flush();
            // The writer is closed before the StringWriter is read, so all output has reached it.
            // The declaration is omitted, and invariant culture keeps numbers independent of the
            // locale.
            writer.Close();

            var contents = output.ToString();
            output.Close();

            File.WriteAllText(fileName, contents);
        }

        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteStartElement("LoggingGraphSettings");
            writer.WriteAttributeString("version", FileVersion);

            Layout.ToXml(writer, cultureInfo);

            // Axis lines and the legend are written only when turned off, as False, so an absent
            // element means shown.
            bool isDefault = showAxisLines_;

            if (!isDefault)
            {
                writer.WriteStartElement("AxisLines");
                writer.WriteAttributeString("ShowAxisLines", "False");
                writer.WriteEndElement();
            }

            isDefault = showLegend_;

            if (!isDefault)
            {
                writer.WriteStartElement("Legend");
                writer.WriteAttributeString("ShowLegend", "False");
                writer.WriteEndElement();
            }

            // Both label switches are always written, as True or False.
            writer.WriteStartElement("AxisNumberLabels");
            writer.WriteAttributeString("ShowXAxisLabels", showXAxisLabels_.ToString(cultureInfo));
            writer.WriteAttributeString("ShowYAxisLabels", showYAxisLabels_.ToString(cultureInfo));
            writer.WriteEndElement();

            // Any position other than Left is written as Right.
            isDefault = yAxisPosition_ == YAxisPosition.Left;

            if (!isDefault)
            {
                writer.WriteStartElement("YAxisPosition");
                writer.WriteAttributeString("Position", "Right");
                writer.WriteEndElement();
            }

            writer.WriteStartElement("AxisTitleFontSize");
            // Sizes are written as stored, before the clamping the Limited properties apply.
            writer.WriteAttributeString("Size", axisTitleFontSize_.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement("AxisNumberLabelsFontSize");
            writer.WriteAttributeString("Size", axisNumberLabelsFontSize_.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement("LegendLabelFontSize");
            writer.WriteAttributeString("Size", legendLabelFontSize_.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteEndElement();

            writer.Flush();
        }

        bool showAxisLines_;
        bool showLegend_;

        bool showXAxisLabels_;
        bool showYAxisLabels_;

        YAxisPosition yAxisPosition_;

        double axisTitleFontSize_;
        double axisNumberLabelsFontSize_;
        double legendLabelFontSize_;

        static readonly string FileVersion = GraphAppearance.FileVersionNumber;

        public static readonly string FileExtension;

        /// <summary>
        /// Bounds used by the Limited properties; the Default values match what the constructor
        /// sets.
        /// </summary>
        public const double MinAxisTitleFontSize = 6.0;
        public const double MaxAxisTitleFontSize = 28.0;
        public const double DefaultAxisTitleFontSize = 12.0;

        public const double MinAxisNumberLabelsFontSize = 4.0;
        public const double MaxAxisNumberLabelsFontSize = 24.0;
        public const double DefaultAxisNumberLabelsFontSize = 10.0;

        public const double DefaultLegendLabelFontSize = 11.0;
        public const double MinLegendLabelFontSize = 6.0;
        public const double MaxLegendLabelFontSize = 24.0;
    }
}
