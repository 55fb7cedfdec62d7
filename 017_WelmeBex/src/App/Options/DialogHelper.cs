/*
 * Shows the one-time prompts that are tied to the model's display settings, and copies a download
 * with progress. ShowDisclaimer and ShowUsagePrompt each read and update flags on
 * model.DisplaySettings, so whether they appear again depends on those values being kept between
 * runs. DownloadAsync streams a response body into the caller's stream in blocks and reports
 * progress after each block. ShowMessage shows an informational box and runs an optional action
 * when the user confirms.
 */
using WelmeBex.Resources.General;
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace App.Options
{
    /// <summary>
    /// Disclaimer, usage and message prompts.
    /// </summary>
    internal static class DialogHelper
    {
        /// <summary>
        /// Compared with the version stored in the settings. The disclaimer appears whenever the
        /// two differ, so raising this number shows it again to users who dismissed an earlier one.
        /// </summary>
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
                    // The version is recorded only when the user clears the show-next-time box;
                    // leaving it checked keeps the disclaimer appearing on later calls.
                    if (!panel.DisplayNextTime)
                    {
                        model.DisplaySettings.DisclaimerVersion = DisclaimerVersion;
                    }
                }
            }
        }

        internal static void ShowUsagePrompt(IWin32Window owner, PollingModel model)
        {
            // Asks only while the question is still unasked and consent is currently set. A No
            // answer clears consent, and setting UsageAsked keeps the prompt from returning.
            if (!model.DisplaySettings.UsageAsked && model.DisplaySettings.UsageConsent)
            {
                DialogResult result = MessageBox.Show(owner, Strings.SendAnonymousUsageDetailsWindowsText, Strings.SendAnonymousUsageText, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                model.DisplaySettings.UsageConsent = result == DialogResult.Yes;
                model.DisplaySettings.UsageAsked = true;
            }
        }

        /// <summary>
        /// Copies the resource at the address into the stream, telling the reporter the
        /// percentage, the size and the bytes received after each block. The token stops the copy
        /// between blocks.
        /// </summary>
        internal static async Task DownloadAsync(HttpClient client, Uri address, Stream target, IWin32Window owner, ProgressReporterBase progress, CancellationToken cancellationToken)
        {
            // ResponseHeadersRead completes as soon as the headers arrive, so the body can be read
            // in blocks instead of being buffered whole first.
            using (HttpResponseMessage response = await client.GetAsync(address, HttpCompletionOption.ResponseHeadersRead, cancellationToken))
            {
                response.EnsureSuccessStatusCode();
                // -1 marks an unknown length; in that case the percentage is reported as 0
                // throughout.
                long total = response.Content.Headers.ContentLength ?? -1L;
                using (Stream source = await response.Content.ReadAsStreamAsync())
                {
                    // At most 81920 bytes are read per block, so progress is reported about once
                    // per block.
                    byte[] buffer = new byte[81920];
                    long received = 0;
                    int count;
                    while ((count = await source.ReadAsync(buffer, 0, buffer.Length, cancellationToken)) > 0)
                    {
                        await target.WriteAsync(buffer, 0, count, cancellationToken);
                        received += count;
                        // Example: 40960 of 163840 bytes gives 40960*100/163840 = 25. The product
                        // is computed as a long, so large sizes do not overflow before the
                        // division.
                        progress.ReportProgress(total > 0 ? (int)(received * 100 / total) : 0, total, received);
                    }
                }
            }
        }

        internal static void ShowMessage(IWin32Window owner, string caption, string text, Action onOk = null)
        {
            // onOk runs only when the box returns OK and an action was given.
            if (MessageBox.Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk) == DialogResult.OK && onOk != null)
            {
                onOk();
            }
        }
    }
}
