using ZedGraph;
using ChartCore;

namespace Charting
{
    /// <summary>
    /// Container for holding chart control data.
    /// </summary>
    public class SortedChartSeries : ChartSeries
    {
        /// <summary>
        /// Passes both profiles straight to the base class, which handles the scaling and archive
        /// setup.
        /// </summary>
        public SortedChartSeries(ChartAxis scaleChartItem, ChartAxis archivedChartItem)
            : base(scaleChartItem, archivedChartItem)
        {
        }
    }
}
