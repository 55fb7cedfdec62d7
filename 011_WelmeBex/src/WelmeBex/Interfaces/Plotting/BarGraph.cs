/*
 * Wraps a ZedGraph control to plot series as bars, lines or filled line areas on the panes of its
 * master pane. The constructor sets pane defaults, applies the current settings, then subscribes
 * to the settings' change event so later changes are reapplied. PlotData runs _PlotData through
 * ThreadHelper.SyncExecute and routes any exception to the error display given to Initialize, so
 * Initialize must be called before errors can be reported. Each plot adds one curve or bar item,
 * formats the date axis, sets the Y title, Y minimum and pane title, then recalculates the axes.
 * Clear empties pane 0 and resets it to empty labels and automatic scaling.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZedGraph;

using WelmeBex.Common;
using WelmeBex.Utilities;

namespace WelmeBex.Interfaces.Plotting
{
  /// <summary>
  /// This class implements a general-purpose BarGraph control that uses the free ZedGraph library to display bar graphs
  /// </summary>
  public partial class BarGraph : UserControl
  {
    private IErrorDisplay _ErrorDisplay = null;
    /// <summary>
    /// The control creates and owns its settings object, so the change subscription made in the
    /// constructor stays valid for the control's lifetime.
    /// </summary>
    private BarGraphSettings _Settings = new BarGraphSettings();

    public BarGraph()
    {
      InitializeComponent();

      // Set default settings
      zedGraph.IsEnableZoom = false;
      // Each pane gets the same defaults: no title, no legend and fixed font sizes that do not
      // scale with the pane size.
      foreach (GraphPane pane in zedGraph.MasterPane.PaneList)
      {
        pane.Title.IsVisible = false;
        pane.Legend.Border.InflateFactor = 2.5f;
        pane.IsFontsScaled = false;
        pane.Legend.IsVisible = false;
      }

      // Apply the initial settings to the graphs
      Apply_Settings();

      // Whenever settings change, reapply the settings
      _Settings.SettingsChanged += Settings_SettingsChanged;
    }

    /// <summary>
    /// The settings for the bar graph control
    /// </summary>
    public BarGraphSettings GraphSettings
    {
      get { return _Settings; }
    }

    /// <summary>
    /// Initialize the graph control with the given error display for sending unhandled exceptions to
    /// </summary>
    /// <param name="errorDisplay"></param>
    public void Initialize(IErrorDisplay errorDisplay)
    {
      _ErrorDisplay = errorDisplay;
    }

    /// <summary>
    /// Send an exception to the error handler
    /// </summary>
    /// <param name="ex"></param>
    private void DisplayError(Exception ex)
    {
      _ErrorDisplay.DisplayError(ex);
    }

    /// <summary>
    /// Plot the given data to the given graph pane
    /// </summary>
    /// <param name="barGraphData"></param>
    /// <param name="graphPaneNumber"></param>
    public void PlotData(BarGraphData barGraphData, int graphPaneNumber)
    {
      ThreadHelper.SyncExecute(this, () =>
        {
          try
          {
            _PlotData(barGraphData, graphPaneNumber);
          }
          catch (Exception ex)
          {
            DisplayError(ex);
          }
        });
    }

    /// <summary>
    /// Plot the given data to the given graph pane
    /// </summary>
    /// <param name="barGraphData"></param>
    /// <param name="graphPaneNumber"></param>
    private void _PlotData(BarGraphData barGraphData, int graphPaneNumber)
    {
      // Get the graph pane we will be plotting to
      GraphPane pane = zedGraph.MasterPane[graphPaneNumber];

      // Line and LineArea share the curve path; every other graph type falls through to bars.
      if (_Settings.GraphType == GraphType.Line || _Settings.GraphType == GraphType.LineArea)
      {
        // Plot the points
        LineItem curve = pane.AddCurve(barGraphData.YPlotLabel.Label, barGraphData.Points, barGraphData.Color, SymbolType.Circle);
        curve.Line.Width = 2.0f;
        curve.Line.IsAntiAlias = true;
        curve.Symbol.IsVisible = true;
        curve.Symbol.IsAntiAlias = true;
        // The symbol border takes the Y axis title's font color, so markers match the axis text.
        curve.Symbol.Border.Color = pane.YAxis.Title.FontSpec.FontColor;
        curve.Symbol.Border.Width = 2.0f;

        if (_Settings.GraphType == GraphType.LineArea)
        {
          // Only LineArea fills under the curve, using SecondaryColor; plain Line hides the fill
          // explicitly.
          curve.Line.Fill.IsVisible = true;
          curve.Line.Fill.Type = FillType.Solid;
          curve.Line.Fill.Color = barGraphData.SecondaryColor;
          curve.Line.Fill.SecondaryValueGradientColor = barGraphData.SecondaryColor;
        }
        else
          curve.Line.Fill.IsVisible = false;
      }
      else
      {
        // Plot the bars
        BarItem bar = pane.AddBar(barGraphData.YPlotLabel.Label, barGraphData.Points, barGraphData.Color);
        // The bars use a gradient from Color through SecondaryColor and back to Color.
        bar.Bar.Fill = new Fill(barGraphData.Color, barGraphData.SecondaryColor, barGraphData.Color);
      }

      _FormatDateAxis(barGraphData, pane);

      // Set the Y-axis title and turn it on
      pane.YAxis.Title.IsVisible = true;
      pane.YAxis.Title.Text = barGraphData.YPlotLabel.Label;

      // When ShowYAxisZero is set, automatic minimum is turned off and the axis is pinned at 0;
      // otherwise ZedGraph picks the minimum from the data.
      if (_Settings.ShowYAxisZero)
      {
        // Show zero on the Y axis
        pane.YAxis.Scale.MinAuto = false;
        pane.YAxis.Scale.Min = 0;
      }
      else
      {
        // Don't show zero on the Y axis
        pane.YAxis.Scale.MinAuto = true;
      }

      // Set the title for the graph if there is one
      if (string.IsNullOrEmpty(barGraphData.Title))
        pane.Title.IsVisible = false;
      else
      {
        pane.Title.IsVisible = true;
        pane.Title.Text = barGraphData.Title;
      }

      // Scales are recalculated only after all items and axis settings are in place, so the new
      // data and minimum are reflected in the axis ranges.
      zedGraph.AxisChange();
    }

    /// <summary>
    /// Clear the graph to a default empty state
    /// </summary>
    public void Clear()
    {
      GraphPane pane = zedGraph.MasterPane[0];
      pane.CurveList.Clear();

      // Formatting with an empty point list gives the date axis its empty-chart layout.
      _FormatDateAxis(new BarGraphData(), pane);

      pane.YAxis.Title.Text = "";
      pane.YAxis.Scale.Min = 1;
      pane.YAxis.Scale.MinAuto = true;
      pane.YAxis.Scale.MaxAuto = true;
      pane.Title.Text = ""; 

      zedGraph.AxisChange();
    }

    /// <summary>
    /// Paints every pane in the settings' colours: BackColor behind the chart, ForeColor for the
    /// axes, their text and the titles.
    /// </summary>
    private void Apply_Settings()
    {
      foreach (GraphPane pane in zedGraph.MasterPane.PaneList)
      {
        pane.Fill = new Fill(_Settings.BackColor);
        pane.Chart.Fill = new Fill(_Settings.BackColor);
        pane.Title.FontSpec.FontColor = _Settings.ForeColor;
        foreach (Axis axis in new Axis[] { pane.XAxis, pane.YAxis })
        {
          axis.Color = _Settings.ForeColor;
          axis.Scale.FontSpec.FontColor = _Settings.ForeColor;
          axis.Title.FontSpec.FontColor = _Settings.ForeColor;
          axis.MajorTic.Color = _Settings.ForeColor;
          axis.MinorTic.Color = _Settings.ForeColor;
        }
      }
      zedGraph.Invalidate();
    }

    /// <summary>
    /// Makes the X axis a date axis stepping by the data's time frame (a day, a week, a month, a
    /// season of three months or a year) with bars one step wide. The range is MinDate to
    /// MaxDate widened by half a step when both are set, else the span of the points. With All
    /// the steps and labels are chosen from the data.
    /// </summary>
    private void _FormatDateAxis(BarGraphData barGraphData, GraphPane pane)
    {
      // Setting the type gives the axis a new Scale, so the scale is taken after it.
      pane.XAxis.Type = AxisType.Date;
      Scale scale = pane.XAxis.Scale;

      DateUnit unit = DateUnit.Day;
      double step = 1;
      string format = "d";
      switch (barGraphData.TimeFrame)
      {
        case TimeFrame.Week:
          step = 7;
          break;
        case TimeFrame.Month:
        case TimeFrame.Season:
          unit = DateUnit.Month;
          step = barGraphData.TimeFrame == TimeFrame.Season ? 3 : 1;
          format = "MMM yyyy";
          break;
        case TimeFrame.Year:
          unit = DateUnit.Year;
          format = "yyyy";
          break;
      }

      bool auto = barGraphData.TimeFrame == TimeFrame.All;
      scale.MajorStepAuto = auto;
      scale.MinorStepAuto = auto;
      scale.FormatAuto = auto;
      if (!auto)
      {
        scale.MajorUnit = unit;
        scale.MinorUnit = unit;
        scale.MajorStep = step;
        scale.MinorStep = step;
        scale.Format = format;
      }

      // XDate counts days, so a step is 1, 7, about 30 or 365 days wide.
      double stepDays = step * (unit == DateUnit.Year ? 365 : unit == DateUnit.Month ? 30 : 1);
      pane.BarSettings.ClusterScaleWidth = stepDays;

      bool hasRange = barGraphData.MaxDate > barGraphData.MinDate;
      scale.MinAuto = !hasRange;
      scale.MaxAuto = !hasRange;
      if (hasRange)
      {
        scale.Min = new XDate(barGraphData.MinDate) - stepDays / 2;
        scale.Max = new XDate(barGraphData.MaxDate) + stepDays / 2;
      }
    }

    /// <summary>
    /// Everytime the settings change, re-apply them to the graphs
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void Settings_SettingsChanged(object sender, EventArgs e)
    {
      // Errors raised while reapplying settings go to the error display instead of escaping to the
      // code that changed the settings.
      try
      {
        Apply_Settings();
      }
      catch (Exception ex)
      {
        DisplayError(ex);
      }
    }

  }
}
