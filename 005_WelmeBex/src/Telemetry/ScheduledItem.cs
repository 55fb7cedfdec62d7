using Interop;
using ReportFormat;
using Reports;

namespace Telemetry
{
	/// <summary>
	/// A report item prepared for logging with a given collation.
	/// </summary>
	internal partial class ScheduledItem : IMeasurementInfo
	{
		private readonly ReportItem _item;
		private float _lastValue;
		private readonly string _text;

		internal ScheduledItem(ReportItem item, Collation collation)
		{
			this._item = item;
			this._collation = collation;
			// Content stays null when the item is not a ReportSection.
			this._content = (item as ReportSection)?.Content;
			// The text is rendered once with the given collation and kept, so it does not follow
			// later changes to the item.
			this._text = item.ToText(collation);
		}
	}
}
