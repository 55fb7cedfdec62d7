using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using WelmeBex.OBD2.Applications.Logs;
using WelmeBex.Utilities;

namespace App.Options
{
	/// <summary>
	/// Shows a dashboard item's reading in the property grid as its name.
	/// </summary>
	public class ItemConverter : TypeConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				LoggableItem item = value as LoggableItem;
				return item == null ? string.Empty : item.DescriptiveName;
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// Picks a dashboard item's reading from the readings the adapter offers. The readings come
	/// from the host of the Dashboards page the item sits on; off that page the value stays as
	/// it is.
	/// </summary>
	public class ItemEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			LayoutPropertyBase view = context == null ? null : context.Instance as LayoutPropertyBase;
			IHostContext host = view == null ? null : DashboardsPage.FindHost(view.Item.OwnerControl);
			if (host == null || provider == null || provider.GetService(typeof(IWindowsFormsEditorService)) == null)
			{
				return value;
			}
			LoggableItemSelector selector = new LoggableItemSelector();
			selector.Initialize(host);
			using (WelmeBex.PopupDialogForm dialog = new WelmeBex.PopupDialogForm(WelmeBex.DialogButtons.OKCancel))
			{
				dialog.SetUserControl(selector);
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					LoggableItem item = selector.GetSelectedItems().FirstOrDefault();
					if (item != null)
					{
						return item;
					}
				}
			}
			return value;
		}
	}
}
