/*
 * Describes NumberOfPoints evenly spaced values from Min to Max inclusive, and converts between a
 * value and its index on that grid. Min, Max and the count are saved to and loaded from XML using
 * a culture the caller supplies.
 */
using System;
using System.Globalization;
using System.Xml;

namespace WelmeBex.Interfaces.Plotting
{
    public class LinearScale
    {
        #region Constructors

        public LinearScale(double min, double max, int numberOfPoints)
        {
            Min = min;
            Max = max;
            NumberOfPoints = numberOfPoints;
        }

        #endregion


        #region Public Properties

        public double Min
        {
            get;set;
        }

        public double Max
        {
            get;set;
        }

        public int NumberOfPoints
        {
            get;set;
        }

        #endregion // Public Properties

        #region Public Methods

        /// <summary>
        /// Values outside Min..Max return -1. Other values are rounded with Math.Round's default
        /// round-to-even rule. Example with Min 0, Max 100 and 11 points: 37 maps to 3.7 and so to
        /// 4, while 25 maps to 2.5 and so to 2.
        /// </summary>
        public int GetNearestIndex(double value)
        {
            if (value < Min || value > Max)
                return -1;
            int nearestIndex = (int)Math.Round( ( value - Min ) * ( NumberOfPoints - 1 ) / ( Max - Min ) );
            if( nearestIndex < 0 )
                nearestIndex = 0;
            if( nearestIndex > NumberOfPoints )
                nearestIndex = NumberOfPoints;
            return nearestIndex;
        }

        /// <summary>
        /// Inverse of GetNearestIndex: with Min 0, Max 100 and 11 points, index 4 gives 0 + 4/10 ×
        /// 100 = 40. The cast to double keeps the fraction that integer division would drop. An
        /// index outside 0..NumberOfPoints-1 gives NaN.
        /// </summary>
        public double GetValue(int index)
        {
            if (index < 0 || index >= NumberOfPoints)
                return double.NaN;
            return Min + (double)index / ( NumberOfPoints - 1 ) * ( Max - Min );
        }

        /// <summary>
        /// Element i equals GetValue(i), so the array starts at Min and ends at Max.
        /// </summary>
        public double[] GetScaleValues()
        {
            double[] scaleValues = new double[NumberOfPoints];
            for( int i = 0; i < NumberOfPoints; i++ )
                scaleValues[i] = GetValue( i );
            return scaleValues;
        }

        public void ToXml( XmlWriter writer, CultureInfo cultureInfo )
        {
            writer.WriteStartElement( "Min" );
            writer.WriteString( Min.ToString( cultureInfo ) );
            writer.WriteEndElement();
            writer.WriteStartElement( "Max" );
            writer.WriteString( Max.ToString( cultureInfo ) );
            writer.WriteEndElement();
            writer.WriteStartElement( "NumberOfPoints" );
            writer.WriteString( NumberOfPoints.ToString( cultureInfo ) );
            writer.WriteEndElement();
        }

        public static LinearScale FromXml( XmlNode node, CultureInfo cultureInfo )
        {
            // Reads the element names that ToXml writes, so the culture must match the one used
            // when writing.
            return new LinearScale( double.Parse( node["Min"].InnerText, cultureInfo ),
                                    double.Parse( node["Max"].InnerText, cultureInfo ),
                                    int.Parse( node["NumberOfPoints"].InnerText, cultureInfo ) );
        }

        public LinearScale  Clone()
        {
            return new LinearScale( Min, Max, NumberOfPoints );
        }


        #endregion // Public Methods

    } // end class LinearScale
}
