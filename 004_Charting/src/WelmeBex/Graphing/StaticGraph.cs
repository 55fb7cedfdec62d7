using WelmeBex.Graphing.Style;
using WelmeBex.Utilities.Maths;

namespace WelmeBex.Graphing
{
    /// <summary>
    /// A simple class to hold the necessary information to render a graph.
    /// This is intended to be a single, top-level, collection of all of the
    /// graph data needed by the renderer instance to show a graph.
    /// </summary>
    public class StaticGraph
    {
        /// <summary>
        /// The key is what the renderer uses to tell graphs apart, so it must be unique within one
        /// renderer.
        /// </summary>
        private readonly string key;

        private readonly GraphItem graphItem;

        private readonly DataPointGraphDataSource dataSource;

        private readonly PlotLabel xAxisLabel;

        /// <summary>
        /// Arguments are stored without null checks; only the renderer's Add rejects a null graph.
        /// </summary>
        public StaticGraph(string key, GraphItem graphItem, DataPointGraphDataSource dataSource, PlotLabel xAxisLabel)
        {
            this.key = key;
            this.graphItem = graphItem;
            this.dataSource = dataSource;
            this.xAxisLabel = xAxisLabel;
        }

        public string Key => this.key;

        public GraphItem GraphItem => this.graphItem;

        public DataPointGraphDataSource DataSource => this.dataSource;

        public PlotLabel XAxisLabel => this.xAxisLabel;
    }
}
