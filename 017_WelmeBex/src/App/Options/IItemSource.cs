using System.Collections.Generic;

namespace App.Options
{
	/// <summary>
	/// A captioned list of child items.
	/// </summary>
	public interface IItemSource
	{
		List<ChildItem> Items { get; }

		string Caption { get; }
	}

	/// <summary>
	/// An exporter held inside another one.
	/// </summary>
	public class ChildItem
	{
		public ChildItem(IReportExporter exporter)
		{
			Exporter = exporter;
		}

		public IReportExporter Exporter { get; private set; }
	}
}
