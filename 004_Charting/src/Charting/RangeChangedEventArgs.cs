/*
 * Event data carrying the new minimum and maximum of an axis range.
 */
namespace Charting;

using System;

public class RangeChangedEventArgs : EventArgs
{
	public double Minimum { get; }

	public double Maximum { get; }

	public RangeChangedEventArgs(double minimum, double maximum)
	{
		Minimum = minimum;
		Maximum = maximum;
	}
}
