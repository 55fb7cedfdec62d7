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
            if (model.cZA.cZf != DisclaimerVersion)
            {
                using (WelmeBex.PopupDialogForm form = new WelmeBex.PopupDialogForm(false))
                {
                    __nf299791cddd3d6664f667084.DisclaimerPanel panel = new __nf299791cddd3d6664f667084.DisclaimerPanel();
                    panel.__n4d7b3ef7300acf70c892d832(Strings.DisclaimerWarningMessage);
                    panel.__nee9040f65c341855e070ff43(true);
                    form.SetUserControl(panel);
                    form.ShowDialog(owner);
                    if (!panel.__n37421fb83261f3ac6e20752a())
                    {
                        model.cZA.cZf = DisclaimerVersion;
                    }
                }
            }
        }

        internal static void ShowUsagePrompt(IWin32Window owner, PollingModel model)
        {
            if (!model.cZA.cZK && model.cZA.cZk)
            {
                DialogResult result = MessageBox.Show(owner, Strings.SendAnonymousUsageDetailsWindowsText, Strings.SendAnonymousUsageText, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                model.cZA.cZk = result == DialogResult.Yes;
                model.cZA.cZK = true;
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
