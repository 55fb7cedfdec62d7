using System;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace App.Options
{
	/// <summary>
	/// An item of a dashboard (a gauge, readout, label...). It stores its settings as XML with an explicit culture, so numbers round-trip
	/// the same way under any culture.
	/// </summary>
	public interface IDashboardItem : IImageReceiver, IDataConsumer, IDisposable
	{
		void WriteSettings(XmlWriter xmlWriter, CultureInfo culture);

		void ReadSettings(XmlNode xmlSettings, CultureInfo culture);

		Control OwnerControl { get; }

		string Title { get; }

		string Description { get; }

		LayoutPropertyBase View { get; }

		/// <summary>
		/// The reading the item shows; null for those that show none.
		/// </summary>
		WelmeBex.Utilities.LoggableItem Value { get; set; }

		/// <summary>
		/// Returns an independent instance of this item.
		/// </summary>
		IDashboardItem Clone();
	}
}
