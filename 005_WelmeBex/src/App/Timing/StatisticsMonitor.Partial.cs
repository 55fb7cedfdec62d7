/*
 * Builds a StatisticsCollector around a list value; the public constructor gives each collector
 * its own new XmlStatistics and MinMaxTracker.
 */
using Interop;

namespace App.Timing
{
    public partial class StatisticsCollector
    {
        private readonly XmlStatistics statistics;
        private readonly MinMaxTracker minMaxTracker;

        public StatisticsCollector(IListValue value) : this(value, new XmlStatistics(), new MinMaxTracker())
        {
        }

        /// <summary>
        /// Stores all three arguments as given, without null checks.
        /// </summary>
        internal StatisticsCollector(IListValue value, XmlStatistics statistics, MinMaxTracker minMaxTracker)
        {
            this.Value = value;
            this.statistics = statistics;
            this.minMaxTracker = minMaxTracker;
        }
    }
}
