/*
 * Holds how a graph's Y axis is scaled: a scaling type plus a minimum and maximum. The values are
 * set through write-only properties or copied wholesale by CopyFrom, and ToXml writes them as an
 * AxisScaling element. GraphItem keeps one per item, and GraphDataSource copies that into an
 * instance of its own.
 */
using System;
using System.Globalization;
using System.Xml;

namespace WelmeBex.Graphing
{
    public class AxisScaling
    {
        /// <summary>
        /// A new scaling is BuiltIn, with minimum and maximum left at 0.
        /// </summary>
        public AxisScaling()
        {
            axisScalingType = AxisScalingType.BuiltIn;
        }

        public AxisScaling(AxisScalingType scalingType, double min, double max)
        {
            axisScalingType = scalingType;
            min_ = min;
            max_ = max;
        }

        public AxisScalingType AxisScalingType
        {
            set
            {
                axisScalingType = value;
            }
        }

        public double Min
        {
            set
            {
                min_ = value;
            }
        }

        public double Max
        {
            set
            {
                max_ = value;
            }
        }

        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteStartElement("AxisScaling");
            // Only the three known types get a name; any other value maps to null, and the
            // ScalingType attribute is then left out.
            string? str = axisScalingType switch
            {
                AxisScalingType.BuiltIn => "BuiltIn",
                AxisScalingType.CustomFixed => "CustomFixed",
                AxisScalingType.CustomAuto => "CustomAuto",
                _ => null,
            };
            if (!String.IsNullOrEmpty(str))
            {
                writer.WriteAttributeString("ScalingType", str);
            }
            // Bounds are written only for CustomFixed; with the other types they stay in memory
            // but not in the XML.
            if (axisScalingType == AxisScalingType.CustomFixed)
            {
                writer.WriteAttributeString("Min", min_.ToString(cultureInfo));
                writer.WriteAttributeString("Max", max_.ToString(cultureInfo));
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Copies all three values, so the two instances stay independent after the call.
        /// </summary>
        public void CopyFrom(AxisScaling axisScaling)
        {
            axisScalingType = axisScaling.axisScalingType;
            min_ = axisScaling.min_;
            max_ = axisScaling.max_;
        }

        AxisScalingType axisScalingType;
        double min_;
        double max_;
    }
}
