/*
 * Builds a ChartAxis2-based series that owns an empty ZedGraph point list for live data and a
 * bold, centred, borderless, unfilled label coloured with the inherited lineColor, then sets the
 * therm value to zero.
 */
using ZedGraph;
using ChartCore;

namespace Charting
{
    public class ChartSeries : ChartAxis2
    {
        /// <summary>
        /// Passes null for both axis profiles to the main constructor.
        /// </summary>
        public ChartSeries() : this(null, null) { }

        /// <summary>
        /// Creates new instance of <see cref="ChartSeries"/>
        /// </summary>
        /// <param name="scaleChartItem">The scaling profile if any.</param>
        public ChartSeries(ChartAxis scaleChartItem, ChartAxis archivedChartItem)
            : base(scaleChartItem, archivedChartItem)
        {
            // Initialize the pointpair list
            this.livePointList = new PointPairList();
            this.xLabel = new ChartLabel();

            this.xLabel.FontSpec.Size = 16;
            this.xLabel.FontSpec.Border.IsVisible = false;
            this.xLabel.FontSpec.Fill.IsVisible = false;
            this.xLabel.FontSpec.FontColor = this.lineColor;
            this.xLabel.Location.AlignH = AlignH.Center;
            this.xLabel.Location.AlignV = AlignV.Center;
            this.xLabel.FontSpec.IsBold = true;
            this.xLabel.FontSpec.StringAlignment = System.Drawing.StringAlignment.Center;
            // X is a fraction of the chart width and Y is in Y-scale units, so with centre
            // alignment (0,0) places the label's centre at the chart's left edge, level with Y
            // value 0.
            this.xLabel.Location.CoordinateFrame = CoordType.XChartFractionYScale;
            this.xLabel.Location.TopLeft = new System.Drawing.PointF(0.0f, 0.0f);

            setThermValue(0);
        }
    }
}
