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
}
