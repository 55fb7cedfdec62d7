namespace Charting
{
    /// <summary>
    /// <para>Represents the graph layout: the number of graphs rows and columns.</para>
    /// </summary>
    public class GridSize
    {
        /// <summary>
        /// <para>Gets or sets the number of graph rows.</para>
        /// </summary>
        public int Rows { get; set; }

        /// <summary>
        /// <para>Gets or sets the number of graph columns.</para>
        /// </summary>
        public int Columns { get; set; }

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="GridSize"/> class.</para>
        /// </summary>
        public GridSize(int rows, int columns)
        {
            // Rows and columns are stored unchecked; zero or negative counts are kept as given, so
            // layout code must handle them.
            this.Rows = rows;
            // A 2-by-3 grid holds six graph slots.
            this.Columns = columns;
        }
    }
}
