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
	/// A dashboard item held inside another one.
	/// </summary>
	public class ChildItem
	{
		public ChildItem(IDashboardItem item)
		{
			Item = item;
		}

		public IDashboardItem Item { get; private set; }
	}
}
