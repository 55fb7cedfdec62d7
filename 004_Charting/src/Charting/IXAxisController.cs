/*
 * Controls an x-axis's series membership, title, range and reset, with an event for range changes.
 */
using System;

namespace Charting
{
    public interface IXAxisController
    {
        void AddSeries(SeriesDescriptor series);
        void SetTitle(string title);
        void RemoveSeries(SeriesDescriptor series);
        void Reset();
        void SetXAxisRange(double minimum, double maximum);
        event EventHandler<RangeChangedEventArgs> XAxisRangeChanged;
    }
}
