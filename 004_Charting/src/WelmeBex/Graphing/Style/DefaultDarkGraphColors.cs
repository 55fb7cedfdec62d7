/*
 * Supplies a dark color scheme through IGraphColors, where all four backgrounds and the plot
 * border take DefaultBackgroundColor and each property casts its shared color to Color on every
 * read.
 */
using WelmeBex.Core.Graphics;

namespace WelmeBex.Graphing.Style
{
    /// <summary>
    /// Provides a default "dark" color scheme for all graphs
    /// </summary>
    public class DefaultDarkGraphColors : IGraphColors
    {
        public Color BackgroundColor => (Color) WelmeBex.Core.Colors.DefaultBackgroundColor;

        public Color PlotAreaBackgroundColor => (Color) WelmeBex.Core.Colors.DefaultBackgroundColor;

        public Color PlotBorderColor => (Color) WelmeBex.Core.Colors.DefaultBackgroundColor;

        public Color EmptyPlotAreaBackgroundColor => (Color) WelmeBex.Core.Colors.DefaultBackgroundColor;

        public Color GridLineColor => (Color) WelmeBex.Core.Colors.DefaultGridLineColor;

        public Color LegendTextColor => (Color) WelmeBex.Core.Colors.DefaultLegendTextColor;

        public Color AxisTextColor => (Color) WelmeBex.Core.Colors.DefaultAxisTextColor;

        /// <summary>
        /// Axis lines reuse DefaultAxisTextColor, so they always match the axis text.
        /// </summary>
        public Color AxisLineColor => (Color) WelmeBex.Core.Colors.DefaultAxisTextColor;
    }
}
