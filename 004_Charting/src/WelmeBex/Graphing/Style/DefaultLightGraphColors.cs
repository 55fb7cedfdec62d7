using WelmeBex.Core.Graphics;

namespace WelmeBex.Graphing.Style
{
    /// <summary>
    /// Provides a default "light" color scheme for all graphs
    /// </summary>
    public class DefaultLightGraphColors : IGraphColors
    {
        /// <summary>
        /// Backgrounds use DefaultAxisTextColor here, and text takes DefaultBackgroundColor, so the
        /// dark scheme's colours are swapped in this scheme.
        /// </summary>
        public Color BackgroundColor => (Color) WelmeBex.Core.Colors.DefaultAxisTextColor;

        public Color PlotAreaBackgroundColor => (Color) WelmeBex.Core.Colors.DefaultAxisTextColor;

        public Color EmptyPlotAreaBackgroundColor => (Color) WelmeBex.Core.Colors.DefaultAxisTextColor;

        public Color PlotBorderColor => (Color) WelmeBex.Core.Colors.DefaultAxisTextColor;

        public Color GridLineColor => (Color) WelmeBex.Core.Colors.DefaultGridLineColor;

        public Color LegendTextColor => (Color) WelmeBex.Core.Colors.DefaultBackgroundColor;

        public Color AxisTextColor => (Color) WelmeBex.Core.Colors.DefaultBackgroundColor;

        /// <summary>
        /// Axis lines share the grid line colour in this scheme.
        /// </summary>
        public Color AxisLineColor => (Color) WelmeBex.Core.Colors.DefaultGridLineColor;
    }
}
