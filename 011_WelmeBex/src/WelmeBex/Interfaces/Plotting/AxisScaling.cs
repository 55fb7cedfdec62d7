/*
 * Holds one axis's scaling mode and its Min/Max range, and saves them to XML and loads them back
 * as three child elements. ToXml writes only the children, so the caller opens and closes the
 * enclosing element and later passes that same element to FromXml. Clone and CopyFrom let a caller
 * edit a copy and then apply it back.
 */
using System;
using System.Globalization;
using System.Xml;

namespace WelmeBex.Interfaces.Plotting
{
    public class AxisScaling
    {
        #region Member Fields

        private AxisScalingType _axisScalingType;
        private double  _min;
        /// <summary>
        /// With the parameterless constructor the range is 0 to 100 and the scaling type is the
        /// enum's default value.
        /// </summary>
        private double  _max                    = 100d;

        #endregion // Member Fields

        #region Constructors

        public AxisScaling()
        {
        }

        public AxisScaling(AxisScalingType scalingType, double min, double max)
        {
            _axisScalingType = scalingType;
            _min = min;
            _max = max;
        }

        #endregion


        #region Public Properties

        public AxisScalingType AxisScalingType
        {
            get { return _axisScalingType; }
            set { _axisScalingType = value; }
        }

        public double Min
        {
            get { return _min; }
            set { _min = value; }
        }

        public double Max
        {
            get { return _max; }
            set { _max = value; }
        }

        /// <summary>
        /// Tick spacing of the axis; not saved by ToXml.
        /// </summary>
        public double MajorStep { get; set; }

        public double MinorStep { get; set; }

        #endregion // Public Properties


        #region Public Methods

        /// <summary>
        /// Numbers are written in the given culture, so FromXml must be called with the same
        /// culture to parse them back, e.g. "12,5" under a comma-decimal culture.
        /// </summary>
        public void ToXml( XmlWriter writer, CultureInfo cultureInfo )
        {
            writer.WriteStartElement( "AxisScalingType" );
            writer.WriteString( _axisScalingType.ToString() );
            writer.WriteEndElement();
            writer.WriteStartElement( "Min" );
            writer.WriteString( _min.ToString( cultureInfo ) );
            writer.WriteEndElement();
            writer.WriteStartElement( "Max" );
            writer.WriteString( _max.ToString( cultureInfo ) );
            writer.WriteEndElement();
        }

        public static AxisScaling FromXml( XmlNode xmlNode, CultureInfo cultureInfo )
        {
            // The enum is parsed from the name that ToString wrote. A missing child element makes
            // the indexer return null, and reading InnerText then throws.
            return new AxisScaling( (AxisScalingType)Enum.Parse( typeof( AxisScalingType ), xmlNode["AxisScalingType"].InnerText ), double.Parse( xmlNode["Min"].InnerText, cultureInfo ), double.Parse( xmlNode["Max"].InnerText, cultureInfo ) );
        }

        public AxisScaling Clone()
        {
            return new AxisScaling( _axisScalingType, _min, _max );
        }

        /// <summary>
        /// Overwrites this instance field by field, so existing references to it see the new
        /// values.
        /// </summary>
        public void CopyFrom( AxisScaling axisScaling )
        {
            _axisScalingType = axisScaling._axisScalingType;
            _min = axisScaling._min;
            _max = axisScaling._max;
        }


        #endregion // Public Methods

    } // end class AxisScaling
}
