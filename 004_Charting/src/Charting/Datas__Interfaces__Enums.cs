using System.Collections.Specialized;

namespace Charting
{
    /// <summary>
    /// Defines the <see langword="enum"/> <see cref="ProcessingMode"/>
    /// </summary>
    public enum ProcessingMode
    {
        /// <summary>
        /// Defines the Asynchronous
        /// </summary>
        [WelmeBex.Resources.General.GeneralResourcefulDescription("AsynchronousText")]
        Asynchronous,
        /// <summary>
        /// Defines the SynchronousToPIDFrame
        /// </summary>
        [WelmeBex.Resources.General.GeneralResourcefulDescription("SynchronousToPIDFrameText")]
        SynchronousToPidFrame
    };


    /// <summary>
    /// Defines the <see langword="enum"/> <see cref="BarLayout"/>
    /// </summary>
    public enum BarLayout
    {
        /// <summary>
        /// Defines the Offset
        /// </summary>
        Offset,
        /// <summary>
        /// Defines the Stacked
        /// </summary>
        Stacked
    }

    /// <summary>
    /// Defines the <see langword="enum"/> <see cref="ScaleMode"/>
    /// </summary>
    public enum ScaleMode
    {
        /// <summary>
        /// Defines the Auto
        /// </summary>
        Auto,
        /// <summary>
        /// Defines the Manual
        /// </summary>
        Manual
    }

    /// <summary>
    /// Defines the <see langword="enum"/> <see cref="CaptureMode"/>
    /// </summary>
    public enum CaptureMode
    {
        /// <summary>
        /// Defines the None
        /// </summary>
        None,
        /// <summary>
        /// Defines the Single
        /// </summary>
        Single,
        /// <summary>
        /// Defines the Continuous
        /// </summary>
        Continuous
    }

    /// <summary>
    /// Defines the <see langword="interface"/> <see cref="IChartObserver"/>
    /// </summary>
    public interface IChartObserver
    {
        /// <summary>
        /// The OnSourceChanged
        /// </summary>
        /// <param name="context">The context<see cref="ChartContext"/></param>
        /// <param name="item">The item<see cref="ChartItem"/></param>
        void OnSourceChanged(ChartContext context, ChartItem item);
        /// <summary>
        /// The OnItemRemoved
        /// </summary>
        /// <param name="item">The item<see cref="ChartItem"/></param>
        void OnItemRemoved(ChartItem item);
        /// <summary>
        /// The Refresh
        /// </summary>
        void Refresh();
        /// <summary>
        /// The Reset
        /// </summary>
        void Reset();
        /// <summary>
        /// The Redraw
        /// </summary>
        void Redraw();
    }

    /// <summary>
    /// Defines the <see langword="interface"/> <see cref="ISelectableCollection"/>
    /// </summary>
    public interface ISelectableCollection : System.Collections.Specialized.INotifyCollectionChanged
    {
        /// <summary>
        /// Gets or sets a value indicating whether IsAutoScaled
        /// </summary>
        bool IsAutoScaled { get; set; }
    }

    /// <summary>
    /// Defines the <see langword="interface"/> <see cref="IAxisControl"/>
    /// </summary>
    public interface IAxisControl
    {
        /// <summary>
        /// The UpdateAxis
        /// </summary>
        /// <param name="axis">The axis<see cref="AxisDescriptor"/></param>
        void UpdateAxis(AxisDescriptor axis);
        /// <summary>
        /// The SetLabel
        /// </summary>
        /// <param name="label">The label<see cref="string"/></param>
        void SetLabel(string label);
        /// <summary>
        /// The SetLabel
        /// </summary>
        /// <param name="axis">The axis<see cref="AxisDescriptor"/></param>
        void SetLabel(AxisDescriptor axis);
        /// <summary>
        /// The ResetZoom
        /// </summary>
        void ResetZoom();
        /// <summary>
        /// The SetXAxisRange
        /// </summary>
        /// <param name="minimum">The minimum<see cref="double"/></param>
        /// <param name="maximum">The maximum<see cref="double"/></param>
        void SetXAxisRange(double minimum, double maximum);
        /// <summary>
        /// Occurs when the x axis range has been changed
        /// </summary>
        event System.EventHandler<AxisRangeEventArgs> XAxisRangeChanged;
    }

    /// <summary>
    /// Defines the <see langword="interface"/> <see cref="IZoomable"/>
    /// </summary>
    public interface IZoomable
    {
        /// <summary>
        /// Gets the ZoomFactorX
        /// </summary>
        double ZoomFactorX { get; }
        /// <summary>
        /// Gets the ZoomFactorY
        /// </summary>
        double ZoomFactorY { get; }
    }
}

namespace Statistics
{
    /// <summary>
    /// Defines the <see langword="enum"/> <see cref="StatisticKind"/>
    /// </summary>
    public enum StatisticKind
        : int
    {
        /// <summary>
        /// Defines the RecentValue
        /// </summary>
        [WelmeBex.Resources.General.GeneralResourcefulDescription("RecentValueText")]
        RecentValue,
        /// <summary>
        /// Defines the Mean
        /// </summary>
        [WelmeBex.Resources.General.GeneralResourcefulDescription("MeanText")]
        Mean,
        /// <summary>
        /// Defines the Minimum
        /// </summary>
        [WelmeBex.Resources.General.GeneralResourcefulDescription("MinimumText")]
        Minimum,
        /// <summary>
        /// Defines the Maximum
        /// </summary>
        [WelmeBex.Resources.General.GeneralResourcefulDescription("MaximumText")]
        Maximum,
        /// <summary>
        /// Defines the StandardDeviation
        /// </summary>
        [WelmeBex.Resources.General.GeneralResourcefulDescription("StandardDeviationText")]
        StandardDeviation,
        /// <summary>
        /// Defines the NumberOfSamples
        /// </summary>
        [WelmeBex.Resources.General.GeneralResourcefulDescription("NumberOfSamplesText")]
        NumberOfSamples
    }
}

namespace Data
{
    /// <summary>
    /// Defines the <see langword="interface"/> <see cref="IDataSource"/>
    /// </summary>
    public interface IDataSource
    {
        /// <summary>
        /// Gets the Series
        /// </summary>
        DataSeries Series { get; }
    }
}
