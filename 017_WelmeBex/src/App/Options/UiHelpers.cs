/*
 * Finds the form that holds a control, and shows an exception's message in a box owned by the main
 * form on the UI thread after logging it.
 */
using System;
using System.Windows.Forms;
using Marshalling;

namespace App.Options
{
	internal static class UiHelpers
	{
		/// <summary>
		/// Returns the control itself when it is a form. Otherwise it climbs the Parent chain, and
		/// gives null when no ancestor is a form.
		/// </summary>
		internal static Form FindParentForm(Control control)
		{
			if (control is Form)
			{
				return (Form)control;
			}
			if (control.Parent != null)
			{
				return UiHelpers.FindParentForm(control.Parent);
			}
			return null;
		}

		internal static void ShowError(Exception exception, string caption = null)
		{
			// Logs the whole exception, while the box shows only its Message.
			MainForm.ConfigurationHolder.Logger.AddDebugException(exception);
			if (caption == null)
			{
				caption = global::WelmeBex.Resources.General.Strings.ErrorText;
			}
			TaskRunner.RunOnUiThread(delegate()
			{
				MessageBox.Show(MainForm.MainFormReference, exception.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			});
		}
	}
}
