/*
 * Keeps a threshold that the internal constructor sets once, together with a boolean flag that
 * starts false.
 */
namespace WelmeBex.Utilities
{
    /// <summary>
    /// Threshold detector.
    /// </summary>
    internal class ThresholdDetector
    {
        #region Members

        #region Private Members
        private double threshold;
        private bool outsideOfThreshold;
        #endregion
        #endregion

        #region Constructors
        internal ThresholdDetector(double threshold)
        {
            this.threshold = threshold;
        }
        #endregion
    }
}
