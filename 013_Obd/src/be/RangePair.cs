/*
 * Holds a lower and an upper severity; the single-value constructor sets both to that value.
 */
using App.Data;

namespace be;

internal partial class RangePair
{
	private EventSeverity lower;

	private EventSeverity upper;

	internal RangePair(EventSeverity value)
		: this(value, value)
	{
	}

	internal RangePair(EventSeverity lower, EventSeverity upper)
	{
		Lower = lower;
		Upper = upper;
	}
}
