/*
 * Abstract chart root that keeps a private series list and leaves X-axis range notification,
 * adding and removing series, and redrawing to subclasses.
 */
namespace Charting;

using System;
using System.Collections.Generic;

public abstract class ChartBase : IXAxisController
{
	private readonly List<SeriesDescriptor> series = new List<SeriesDescriptor>();

	public abstract event EventHandler<RangeChangedEventArgs> XAxisRangeChanged;

	public abstract void NotifyXAxisRangeChanged(double minimum, double maximum);

	protected abstract void AddSeries2(SeriesDescriptor descriptor);

	protected abstract void RemoveSeries2(SeriesDescriptor descriptor);

	protected abstract void Refresh();
}
