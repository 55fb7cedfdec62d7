namespace App.Timing
{
    public class XmlStatistics
    {
        private int statisticsValueCount;
        private double previousValue;
    }

    /// <summary>
    /// Tracks the lowest and highest value seen.
    /// </summary>
    public class MinMaxTracker
    {
        /// <summary>
        /// Starting min at MaxValue and max at MinValue makes the first value replace both. Until a
        /// value arrives, min is greater than max.
        /// </summary>
        private double minValue = double.MaxValue;
        private double maxValue = double.MinValue;
    }
}
