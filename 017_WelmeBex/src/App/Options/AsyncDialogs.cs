using System.Threading.Tasks;
using System.Windows.Forms;
using Marshalling;
using WelmeBex.Resources.General;

namespace App.Options
{
	internal static class AsyncDialogs
	{
		/// <summary>
		/// The box has only Yes and No buttons. Any answer other than No counts as consent.
		/// </summary>
		private static Task<bool> ConfirmClearWhileEngineRunning(Control control)
		{
			return TaskRunner.RunOnUiThread<bool>(delegate()
			{
				bool flag = true;
				// The warning text takes the app title as its first format argument.
				string text = string.Format(Strings.ClearTroubleCodesEngineRunningWarning, MainForm.AppTitle);
				if (MessageBox.Show(control, text, Strings.ClearTroubleCodesCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
				{
					flag = false;
				}
				return flag;
			});
		}

		private static Task<bool> ConfirmClearCodes(Control control)
		{
			// Returns true only for Yes. Like the engine-running prompt, it runs on the UI thread
			// and is owned by the given control.
			return TaskRunner.RunOnUiThread<bool>(() => DialogResult.Yes == MessageBox.Show(control, Strings.ClearTroubleCodesMessage, Strings.ClearTroubleCodesCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation));
		}
	}
}
