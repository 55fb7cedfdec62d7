namespace Charting
{
    /// <summary>
    /// <para>Represents a plotted point in a graph.</para>
    /// </summary>
    public class DataPoint
    {
        /// <summary>
        /// <para>Gets the X coordinate of the graph point.</para>
        /// </summary>
        public double X {get;}

        /// <summary>
        /// <para>Gets the Y coordinate of the graph point.</para>
        /// </summary>
        public double Y {get;}

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="DataPoint"/> class.</para>
        /// </summary>
        public DataPoint(double x, double y)
        {
            // Both coordinates are read-only after construction, so a point is never moved in
            // place; replacing it means creating a new instance.
            this.X = x;
            this.Y = y;
        }
    }
}
