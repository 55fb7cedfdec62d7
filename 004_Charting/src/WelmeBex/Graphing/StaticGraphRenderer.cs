using System;
using System.Collections.Generic;
using System.Linq;
using WelmeBex.Utilities;

namespace WelmeBex.Graphing
{

    /// <summary>
    /// This abstract class provides access to a graph control that can
    /// render static graph data.
    ///
    /// Platform-specific implementations must provide this support. Those
    /// implementations should be "stupid", so they only know about data from
    /// the graph settings.
    /// </summary>
    public abstract class StaticGraphRenderer : IStaticGraphRenderer
    {
        /// <summary>
        /// Holds every graph handed to the platform, in insertion order, with no two sharing a key.
        /// </summary>
        private readonly List<StaticGraph> graphCollection;

        public void Add(StaticGraph graph)
        {
            Ensure.Argument.NotNull(graph, nameof(graph));

            // Keys are compared with ordinal string equality, so keys differing only in case count
            // as distinct.
            if (this.graphCollection.Any(index => index.Key == graph.Key))
            {
                throw new ArgumentException($"Graph with the same key ({graph.Key}) already exists");
            }

            // The list is updated before the platform hook, so AddGraph can rely on the graph
            // already being recorded.
            this.graphCollection.Add(graph);
            this.AddGraph(graph);
        }

        /// <summary>
        /// An unknown key is ignored, and at most one graph is removed because keys are unique.
        /// </summary>
        public void Remove(string key)
        {
            for (int i = 0; i < this.graphCollection.Count; i++)
            {
                if (this.graphCollection[i].Key == key)
                {
                    // The platform is told before the entry leaves the list, so RemoveGraph still
                    // sees it recorded.
                    this.RemoveGraph(this.graphCollection[i]);
                    this.graphCollection.RemoveAt(i);
                    break;
                }
            }
        }

        public void Remove(StaticGraph graph)
        {
            // RemoveGraph is called even when the graph was not in the list, so implementations
            // must accept graphs they never added.
            this.graphCollection.Remove(graph);
            this.RemoveGraph(graph);
        }

        public void Clear()
        {
            // The list is emptied before ClearGraphs runs, the reverse of the order used by
            // Remove(string).
            this.graphCollection.Clear();
            this.ClearGraphs();
        }

        public abstract void SetXAxisRange(double minimum, double maximum);

        protected StaticGraphRenderer()
        {
            this.graphCollection = new List<StaticGraph>();
        }

        /// <summary>
        /// Called when x-axis min/max range values are changed and the new values are sent via
        /// the xAxisRangeChanged event parameter.
        /// </summary>
        public abstract event EventHandler<RangeEventArgs> XAxisRangeChanged;

        protected abstract void AddGraph(StaticGraph graph);

        protected abstract void RemoveGraph(StaticGraph graph);

        protected abstract void ClearGraphs();
    }
}
