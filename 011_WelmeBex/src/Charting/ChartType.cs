using System;
using ZedGraph;
using Charting;

namespace Charting
{
    /// <summary>
    /// Type of chart.
    /// </summary>
    public enum ChartType
    {
        /// <summary>
        /// Bar and line styles are chosen per series when it is plotted.
        /// </summary>
        Bar,
        Line,
        LineArea
    };
}
