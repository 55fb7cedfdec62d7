using System.Drawing;

namespace Charting
{
    /// <summary>
    /// <para>
    ///     Represents the source data to be plotted on a graph.
    /// </para>
    /// </summary>
    public partial class Graph
    {
        /// <summary>
        /// <para>Gets or sets the color of the points to be plotted.</para>
        /// </summary>
        public Color PlotColor { get; set; }

        /// <summary>
        /// <para>Gets or sets the Y axis scale factor.</para>
        /// </summary>
        public float YScaleFactor { get; set; } = 1.0F;

        /// <summary>
        /// <para>Gets or sets the Y axis offset.</para>
        /// </summary>
        public float YOffset { get; set; }

        /// <summary>
        /// <para>
        ///     Gets or sets the graph number associated with this plot item.</para>
        /// </summary>
        public int GraphNumber { get; set; }

        /// <summary>
        /// <para>
        ///     Gets or sets a flag that determines whether to plot data in this item
        ///     instance or not.</para>
        /// </summary>
        public bool Enabled { get; set; } = true;

        /// <summary>
        /// <para>Gets the Cross Axis scaling properties for this plot item.</para>
        /// </summary>
        public AxisScaling YAxisScaling { get; private set; } = new AxisScaling();

        /// <summary>
        /// <para>Gets or sets the smoothing effect for this plot item.</para>
        /// </summary>
        public bool Smoothing { get; set; }

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="Graph"/> class.</para>
        /// </summary>
        public Graph(__n9c8da284a123a4581f1a382a.__ndbc1b4c900ffe48d575b5da5 item, Color plotColor)
        {
            // The item and colour are required at construction; every other setting keeps its
            // default.
            this.Item = item;
            // By default the scale is 1, the offset 0, the graph is enabled and smoothing is off,
            // so a plain graph draws values unscaled.
            this.PlotColor = plotColor;
        }
    }
}
