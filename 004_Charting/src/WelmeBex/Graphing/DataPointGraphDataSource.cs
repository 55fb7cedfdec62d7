/*
 * Graph data source whose stored points can be walked as DataPoint values; subclasses supply the
 * enumerator, and the non-generic one forwards to it.
 */
using System.Collections.Generic;
using System.Collections;

using WelmeBex.OBD2.Utilities;

namespace WelmeBex.Graphing
{
    public abstract class DataPointGraphDataSource : GraphDataSource, IEnumerable<DataPoint>
    {
        protected DataPointGraphDataSource()
        {
        }

        public abstract IEnumerator<DataPoint> GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
