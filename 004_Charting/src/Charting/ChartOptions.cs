/*
 * Layout and display settings for a chart: fixed spacing and font-size constants, per-instance
 * font sizes, and flags for axis lines, legend and axis labels. The parameterless constructor
 * delegates with a one-by-one grid, so both constructors share the same defaults.
 */
namespace Charting;

using App.Resources;

public class ChartOptions
{
	private static readonly string InternalText;

	public static readonly string DefaultLabelText;

	public const double SmallMargin = 6;

	public const double PlotPadding = 28;

	public const double DefaultTitleFontSize = 12;

	public const double TickLength = 4;

	public const double GridPadding = 24;

	public const double DefaultLabelFontSize = 10;

	public const double DefaultLegendFontSize = 11;

	public const double MediumMargin = 6;

	public const double LargeMargin = 24;

	/// <summary>
	/// The initial value is a literal equal to DefaultTitleFontSize, not a reference to it, so
	/// changing that constant leaves this default unchanged.
	/// </summary>
	public double AxisTitleFontSize { get; set; } = 12.0;

	public double AxisNumberLabelsFontSize { get; set; } = 10.0;

	public double LegendLabelFontSize { get; set; } = 11.0;

	static ChartOptions()
	{
		InternalText = StringTable.ҳ();
		DefaultLabelText = StringTable.GetTextAt306Len6();
	}

	public ChartOptions(GridSize layout)
	{
		Layout = layout;
		ShowAxisLines = true;
		ShowLegend = true;
		ShowXAxisLabels = false;
		ShowYAxisLabels = false;
		YAxisPosition = StackMode.Offset;
	}

	public ChartOptions()
		: this(new GridSize(1, 1))
	{
	}

	public GridSize Layout { get; }

	public bool ShowAxisLines { get; set; }

	public bool ShowLegend { get; set; }

	public bool ShowXAxisLabels { get; set; }

	public bool ShowYAxisLabels { get; set; }

	public StackMode YAxisPosition { get; set; }
}
