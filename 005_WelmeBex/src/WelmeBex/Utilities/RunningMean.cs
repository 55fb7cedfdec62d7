using System.Xml;
using System.Globalization;

namespace WelmeBex.Utilities
{
    /// <summary>
    /// Running mean.
    /// </summary>
    public class RunningMean
    {
        #region Members

        #region Private Members
        private int numberOfSamples;
        private double totalSum;
        #endregion

        #region Public Members
        /// <summary>
        /// Gets a value indicating whether this instance has mean.
        /// </summary>
        public bool HasMean
        {
            get
            {
                // Guard Mean with this: with no samples the division below is 0 over 0 and yields
                // NaN.
                return numberOfSamples > 0;
            }
        }

        /// <summary>
        /// Gets the mean.
        /// </summary>
        public double Mean
        {
            get
            {
                // Sum over count, e.g. samples 2, 4 and 9 give 15 / 3 = 5.
                return totalSum / numberOfSamples;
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
            // Sum and count only grow; there is no reset, so the mean covers every sample since
            // construction.
            totalSum += value;
            numberOfSamples++;
        }

        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
        }
        #endregion
    }
}
