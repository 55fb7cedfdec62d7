using System.IO;
using System.Windows.Forms;

namespace App.Options
{
	/// <summary>
	/// The Help menu's commands.
	/// </summary>
	internal static class HelpActions
	{
		/// <summary>
		/// Opens the help file beside the program.
		/// </summary>
		internal static void ShowContents()
		{
			Help.ShowHelp(MainForm.MainFormReference, Path.Combine(Application.StartupPath, MainForm.HelpFileName));
		}

		internal static void ShowLicense(IWin32Window owner, IHostContext host)
		{
			App.Activation.LicenseInfoForm.ShowLicenseDialog(owner, host);
		}

		/// <summary>
		/// Checks for a newer version and offers to download and install it.
		/// </summary>
		internal static void CheckForUpdates(IWin32Window owner, IHostContext host)
		{
			using (WelmeBex.PopupDialogForm dialog = new WelmeBex.PopupDialogForm(WelmeBex.DialogButtons.OK))
			{
				dialog.SetUserControl(new UpdateCheckerForm(host));
				dialog.ShowDialog(owner);
			}
		}
	}
}
