/*
 * Stand-in for the Infragistics controls (Infragistics.Shared): the collection bases through which
 * the program counts and lists a grid's rows and selected rows.
 */
using System.Collections;

namespace Infragistics.Shared
{
    public abstract class SparseCollectionBase : IEnumerable
    {
        public abstract object[] All { get; }

        public int Count
        {
            get { return All.Length; }
        }

        public IEnumerator GetEnumerator()
        {
            return All.GetEnumerator();
        }
    }

    public abstract class DisposableObjectCollectionBase
    {
        public abstract int Count { get; }
    }
}
