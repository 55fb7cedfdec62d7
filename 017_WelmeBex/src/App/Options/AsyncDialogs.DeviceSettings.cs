using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace App.Options
{
    internal static partial class AsyncDialogs
    {
        /// <summary>
        /// Load the editable items on a background thread and show the edit dialog. When the dialog
        /// is accepted with changes, save the resulting configuration.
        /// </summary>
        /// <param name="owner">Owner Window.</param>
        /// <param name="deviceInfo">Device interface info.</param>
        public static async Task<bool> LoadAndEditAsync(IWin32Window owner, IDeviceHost deviceInfo)
        {
            // Loading runs off the UI thread; a null result skips the editor and still goes to the
            // save step.
            var lsews = await Task.Run(ItemsLoader.Instance.LoadItems);
            if (lsews != null)
            {
                var editor = new DiagnosticsResult.SettingsEditor();
                editor.Load(deviceInfo.Device, lsews);
                using (var dialog = new WelmeBex.PopupDialogForm(true))
                {
                    dialog.SetUserControl(editor);
                    if (dialog.ShowDialog(owner) == DialogResult.OK)
                    {
                        var t = editor.GetConfiguration();
                        // A save happens when the configuration reports changes or holds at least
                        // one item; otherwise an accepted dialog returns false.
                        if (t.HasChanges() || t.GetItems().Count > 0)
                        {
                            return await SaveConfigurationAsync(owner, deviceInfo, t);
                        }
                    }
                }
                return false;
            }
            else
            {
                // With no items loaded, the save step runs with a null configuration.
                return await SaveConfigurationAsync(owner, deviceInfo, null);
            }
        }

        /// <summary>
        /// Run the checks for the target, then wait until the operation is complete.
        /// </summary>
        /// <param name="owner">Owner Window.</param>
        /// <param name="host">Device interface info.</param>
        /// <param name="target">Object the checks run against.</param>
        public static async Task<bool> CheckAndWaitAsync(IWin32Window owner, IDeviceHost host, object target)
        {
            var context = new WaitContext();
            context.Host = host;
            context.Owner = owner;
            try
            {
                // The pre-check runs only when the current device reports it is available; the
                // main check always runs.
                if (await context.Host.Device.GetCurrent().IsAvailableAsync())
                {
                    if (!await RunPreCheckAsync(target))
                        return false;
                }
                if (!await RunCheckAsync(target))
                    return false;
                // When the license flag is set, the wait is a fixed ten seconds instead of the
                // context's own wait.
                if (MainForm.IsLicenseChecked)
                    await Task.Delay(10000);
                else
                    await Task.Run(context.Wait);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure in the checks or the wait is shown through the host's error notifier
                // and yields false.
                context.Host.ErrorNotifier.DisplayError(ex);
            }
            return false;
        }
    }
}
