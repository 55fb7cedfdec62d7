using System.Xml;
using System.Globalization;

namespace WelmeBex.Utilities
{
    /// <summary>
    /// Running min max.
    /// </summary>
    public class RunningMinMax
    {
        #region Members

        #region Private Members
        private double minValue;
        private double maxValue;
        #endregion

        #region Public Members
        /// <summary>
        /// Gets a value indicating whether this instance has min.
        /// </summary>
        /// <value><c>true</c> if this instance has min; otherwise, <c>false</c>.</value>
        public bool HasMin
        {
            // False until the first sample; Min is only meaningful when this is true.
            get;
            private set;
        }

        /// <summary>
        /// Gets a value indicating whether this instance has max.
        /// </summary>
        /// <value><c>true</c> if this instance has max; otherwise, <c>false</c>.</value>
        public bool HasMax
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the minimum.
        /// </summary>
        public double Min
        {
            get
            {
                // Before any sample this returns the field default of 0, which is
                // indistinguishable from a real minimum of 0.
                return minValue;
            }
        }

        /// <summary>
        /// Gets the max.
        /// </summary>
        public double Max
        {
            get
            {
                // Same as Min: 0 is returned until a maximum has been recorded, so check HasMax
                // first.
                return maxValue;
            }
        }
        #endregion
        #endregion

        #region Public Methods
        /// <summary>
        /// Add a new sample.
        /// </summary>
        /// <param name="value">Value.</param>
        public void AddSample(double value)
        {
            if (!HasMin || value < minValue)
            {
                minValue = value;
                HasMin = true;
            }

            if (!HasMax || value > maxValue)
            {
                maxValue = value;
                HasMax = true;
            }
        }

        /// <summary>
        /// Writes the stats to the XML file.
        /// </summary>
        /// <param name="writer">Writer.</param>
        /// <param name="cultureInfo">Culture info.</param>
        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
        }
        #endregion
    }
}
