using System.Windows.Forms;
using App.Options;

namespace App.Activation
{
	/// <summary>
	/// Opens the licence manager, whose Refresh reactivates the licence online.
	/// </summary>
	internal static class ReactivationDialog
	{
		internal static void Show(IWin32Window owner)
		{
			LicenseInfoForm.ShowLicenseDialog(owner, MainForm.ConfigurationHolder);
		}
	}
}
