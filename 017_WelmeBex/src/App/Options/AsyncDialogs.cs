using System.Threading.Tasks;
using System.Windows.Forms;
using Marshalling;
using WelmeBex.Resources.General;
using System;

namespace App.Options
{
	internal static partial class AsyncDialogs
	{
		/// <summary>
		/// The box has only Yes and No buttons. Any answer other than No counts as consent.
		/// </summary>
		private static Task<bool> ConfirmClearWhileEngineRunning(Control control)
		{
			return TaskRunner.RunOnUiThread<bool>(delegate()
			{
				// The warning text takes the app title as its first format argument.
				string text = string.Format(Strings.ClearTroubleCodesEngineRunningWarning, MainForm.AppTitle);
				return MessageBox.Show(control, text, Strings.ClearTroubleCodesCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.No;
			});
		}

		private static Task<bool> ConfirmClearCodes(Control control)
		{
			// Returns true only for Yes. Like the engine-running prompt, it runs on the UI thread
			// and is owned by the given control.
			return TaskRunner.RunOnUiThread<bool>(() => DialogResult.Yes == MessageBox.Show(control, Strings.ClearTroubleCodesMessage, Strings.ClearTroubleCodesCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation));
		}

		/// <summary>
		/// Asks before clearing, and once more when the engine is running, then clears the codes,
		/// freeze frames and monitor results through the adapter (mode 04). False when the user
		/// declines.
		/// </summary>
		public static async Task<bool> ClearTroubleCodesAsync(Control control, IHostContext host)
		{
			WelmeBex.OBD2.ScanTool scanTool = host.ScanTool;
			if (!await ConfirmClearCodes(control))
				return false;
			if (await Task.Run(scanTool.IsEngineRunning) && !await ConfirmClearWhileEngineRunning(control))
				return false;
			await Task.Run(scanTool.ClearTroubleCodes);
			return true;
		}

		/// <summary>
		/// While the engine runs, warns that the read may affect how the vehicle runs; true when
		/// the user does not go on. The warning's "show next time" choice is kept in the general
		/// preferences.
		/// </summary>
		public static async Task<bool> CancelReadAsync(Control control, IHostContext host)
		{
			if (!await Task.Run(host.ScanTool.IsEngineRunning))
				return false;
			return await TaskRunner.RunOnUiThread<bool>(delegate()
			{
				WelmeBex.Controls.DisclaimerDisplay warning = new WelmeBex.Controls.DisclaimerDisplay();
				warning.WarningMessage = Strings.FunctionsAffectingVehicleOperationWarning;
				warning.ShowDisplayNextTimeCheckBox = true;
				using (WelmeBex.PopupDialogForm popup = new WelmeBex.PopupDialogForm(false))
				{
					popup.SetUserControl(warning);
					if (popup.ShowDialog(control) != DialogResult.Yes)
						return true;
					host.Preferences.General.ShowWarningMessage = warning.DisplayNextTime;
					return false;
				}
			});
		}
	}
}
