using System.Collections.Generic;

namespace Charting
{
    /// <summary>
    /// <para>Represent a set of data points to be plotted.</para>
    /// </summary>
    public abstract class DataPointSeries : SeriesBase, System.Collections.Generic.IEnumerable<DataPoint>
    {
        /// <summary>
        /// The non-generic enumerator forwards to the abstract generic one, so derived series
        /// implement iteration once and both forms yield the same points.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// <para>Returns an enumerator that iterates through the collection.</para>
        /// </summary>
        public abstract IEnumerator<DataPoint> GetEnumerator();

        /// <summary>
        /// Protected so only derived series can be built.
        /// </summary>
        protected DataPointSeries()
        {
        }
    }
}
