using System;
using System.Collections.Generic;

namespace Charting
{ 
    /// <summary>
    /// <para>Holds all information related to a plotting domain.</para>
    /// </summary>
    public abstract partial class PlotBase
    {
        /// <summary>
        /// The graph collection is fixed at construction and never replaced afterwards, though its
        /// contents may still change.
        /// </summary>
        readonly GraphCollection graphs;
        /// <summary>
        /// Maps each graph to its series; a graph used as a key can be added only once, and a
        /// duplicate add throws.
        /// </summary>
        readonly Dictionary<Graph, SeriesBase> seriesByGraph = new Dictionary<Graph, SeriesBase>();
        DateTime? startDate = null;

        int sampleIndex;
        bool isPending;
        private AcquisitionMode acquisitionMode;
        private GraphCollection activeGraphs;

        /// <summary>
        /// <para>Gets or sets a value indicating whether the panel needs a re-plot.</para>
        /// </summary>
        public bool RequiresReplot { get; set; }

        /// <summary>
        /// <para>This event is raised when the CollectionType changes.</para>
        /// </summary>
        public event EventHandler CollectionTypeChanged;
        /// <summary>
        /// This overload stores the collection and start time only; it leaves the unit system unset
        /// and does not run the setup call.
        /// </summary>
        protected PlotBase(GraphCollection plotItemsCollection, 
            __n67586e98fad27da0b9968bc0.__nd4ea3fc5537ce615543ea44f startTime)
        {
            this.graphs = plotItemsCollection;
            this.bb = startTime;
        }

        protected PlotBase(GraphCollection plotItemsCollection, __n79cf34b187cf095e3735e2f8.__n83891d7fe85c33e52c8b4e58 unitSystem, 
            __n67586e98fad27da0b9968bc0.__nd4ea3fc5537ce615543ea44f startTime)
        {
            this.graphs = plotItemsCollection;
            this.UnitSystem = unitSystem;

            this.bb = startTime;

            // Called last, after the collection, unit system and start time are assigned.
            this.bm();
        }
        /// <summary>
        /// Shared time-axis label pairing the time text with the short seconds unit.
        /// </summary>
        static readonly NamedUnit TimeLabel = new NamedUnit(WelmeBex.Resources.General.Strings.TimeText, WelmeBex.Resources.Units.Strings.SecondsShort);

        protected abstract SeriesBase CreateSeries();
    }
}
