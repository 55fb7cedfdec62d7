/*
 * Asks which of a list of texts to take: one check box each, the given ones checked at first.
 * Shown in a PopupDialogForm, which takes its caption from TitleText.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WelmeBex;

namespace Markers
{
	public class CheckListSelector : UserControl, IHasDisplayOptions
	{
		private readonly string caption;
		private CheckedListBox itemsListBox;

		public CheckListSelector(string[] items, string caption, string[] checkedItems)
		{
			this.caption = caption;
			itemsListBox = new CheckedListBox();
			itemsListBox.CheckOnClick = true;
			itemsListBox.Dock = DockStyle.Fill;
			itemsListBox.Name = "itemsListBox";
			foreach (string item in items)
			{
				itemsListBox.Items.Add(item, checkedItems.Contains(item));
			}
			Controls.Add(itemsListBox);
			Name = "CheckListSelector";
		}

		/// <summary>
		/// The checked texts, in list order.
		/// </summary>
		public string[] GetSelectedItems()
		{
			return itemsListBox.CheckedItems.Cast<string>().ToArray();
		}

		public string TitleText
		{
			get { return caption; }
		}

		public Icon Icon
		{
			get { return null; }
		}
	}
}
