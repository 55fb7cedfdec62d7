using System;
using System.Collections.Specialized;
using WelmeBex.Core.Graphics;
using WelmeBex.Graphing.Style;
using WelmeBex.OBD2;
using WelmeBex.Resources.General;

namespace WelmeBex.Graphing
{
    /// <summary>
    /// These enum attributes keep member names as written when the assembly is processed, so names
    /// stored as text still match.
    /// </summary>
    [System.Reflection.Obfuscation(ApplyToMembers = false, Exclude = false)]
    public enum YAxisPosition
    {
        /// <summary>
        /// Offset and Stacked choose how several y axes are placed relative to one another.
        /// </summary>
        Offset,
        Stacked
    }

    /// <summary>
    /// enum to support selecting automatic vs. manual scaling of a graph axis
    /// </summary>
    [System.Reflection.Obfuscation(ApplyToMembers = false, Exclude = false)]
    public enum AxisScalingType
    {
        Auto,
        Manual
    }

    [System.Reflection.Obfuscation(ApplyToMembers = false, Exclude = false)]
    public enum CollectionSampling
    {
        /// <summary>
        /// Each member carries a resource key so its display text can be looked up and localised.
        /// </summary>
        [GeneralResourcefulDescription(StringsKeys.AsynchronousText)]
        Asynchronous,
        [GeneralResourcefulDescription(StringsKeys.SynchronousToPIDFrameText)]
        SynchronousToPidFrame
    }

    /// <summary>
    ///  An interface for abstracting graph rendering so platforms can be free to use
    ///  their own techniques to render a graph associated with an OBD-II connect session.
    /// </summary>
    public interface IGraphRenderer
    {
        /// <summary>
        /// Renderers receive both the settings and the collection, keeping platform code free of
        /// its own graph state.
        /// </summary>
        void CreateGraphs(GraphSettings graphSettings, GraphCollection graphCollection);

        void PrepareForStart(GraphCollection graphCollection);

        /// <summary>
        /// Called once per completed data frame, the point where frame-synchronised sampling
        /// advances.
        /// </summary>
        void NotifyFrameComplete();

        void EnableZoomingAndPanning();

        void DisableZoomingAndPanning();
    }

    /// <summary>
    /// An interface for handling INC events when using collections to specify DataPointGraphDataSources.
    /// Provides the abstraction required to monitor the collection and require that we can dispatch
    /// those notifications on either the main thread or the current (network) thread. Let the client of the
    /// interface decide what's best.
    /// </summary>
    public interface INotifyCollectionChangedDataSource : INotifyCollectionChanged
    {
        /// <summary>
        /// When true, collection change notifications are to be raised on the main thread rather
        /// than the thread that made the change.
        /// </summary>
        bool DispatchCollectionChangesOnMainThread { get; set; }
    }

    public interface IYAxisRange
    {
        /// <summary>
        /// The range is read-only here; implementations decide whether it is fixed or derived from
        /// the data.
        /// </summary>
        double YAxisMin { get; }

        double YAxisMax { get; }
    }

    namespace Style
    {
        /// <summary>
        /// Provide a reference to the instance of the graph colors
        /// </summary>
        public interface IGraphColorProvider
        {
            IGraphColors GraphColors { get; }
        }

        public interface IGraphColors
        {
            Color BackgroundColor {get; }

            Color PlotAreaBackgroundColor {get; }

            Color EmptyPlotAreaBackgroundColor {get; }

            Color PlotBorderColor {get; }

            Color GridLineColor { get; }

            Color LegendTextColor { get; }

            Color AxisTextColor { get; }

            Color AxisLineColor { get; }
        }
    }

    /// <summary>
    /// Interface to provide generic access to a graph that can display static collections of data.
    /// The intended purpose is to be used for drive cycle analysis, but can certainly operate in
    /// other contexts.
    /// </summary>
    public interface IStaticGraphRenderer
    {
        void Add(StaticGraph graph);
        void Remove(string key);
        void Remove(StaticGraph graph);
        void Clear();

        /// <summary>
        /// Implementations set the visible x range; user changes are reported through
        /// XAxisRangeChanged.
        /// </summary>
        void SetXAxisRange(double minimum, double maximum);

        event EventHandler<RangeEventArgs> XAxisRangeChanged;
    }
}
