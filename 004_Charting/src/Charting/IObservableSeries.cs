/*
 * A series that raises collection-change notifications and carries a settable selection flag.
 */
using System;
using System.Collections.Specialized;

namespace Charting
{
    public interface IObservableSeries : INotifyCollectionChanged
    {
        #region IsSelected
        Boolean IsSelected { get; set; }
        #endregion
    }
}
