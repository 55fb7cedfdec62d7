using WelmeBex.Resources.General;
using System;
using System.Windows.Forms;

namespace App.Options
{
    /// <summary>
    /// Disclaimer, usage and message prompts.
    /// </summary>
    internal static class DialogHelper
    {
        private static readonly int DisclaimerVersion = 1;

        internal static void ShowDisclaimer(IWin32Window owner, PollingModel model)
        {
            if (model.DisplaySettings.DisclaimerVersion != DisclaimerVersion)
            {
                using (WelmeBex.PopupDialogForm form = new WelmeBex.PopupDialogForm(false))
                {
                    WelmeBex.Controls.DisclaimerDisplay panel = new WelmeBex.Controls.DisclaimerDisplay();
                    panel.WarningMessage = Strings.DisclaimerWarningMessage;
                    panel.ShowDisplayNextTimeCheckBox = true;
                    form.SetUserControl(panel);
                    form.ShowDialog(owner);
                    if (!panel.DisplayNextTime)
                    {
                        model.DisplaySettings.DisclaimerVersion = DisclaimerVersion;
                    }
                }
            }
        }

        internal static void ShowUsagePrompt(IWin32Window owner, PollingModel model)
        {
            if (!model.DisplaySettings.UsageAsked && model.DisplaySettings.UsageConsent)
            {
                DialogResult result = MessageBox.Show(owner, Strings.SendAnonymousUsageDetailsWindowsText, Strings.SendAnonymousUsageText, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                model.DisplaySettings.UsageConsent = result == DialogResult.Yes;
                model.DisplaySettings.UsageAsked = true;
            }
        }

        internal static void ShowMessage(IWin32Window owner, string caption, string text, Action onOk = null)
        {
            if (MessageBox.Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk) == DialogResult.OK && onOk != null)
            {
                onOk();
            }
        }
    }
}
