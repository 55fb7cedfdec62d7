using App.Options;
using App.Text;
using Client;
using Licensing;
using Marshalling;
using WelmeBex.Controls;
using WelmeBex.OBD2;
using WelmeBex.OBD2.Applications;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelmeBex.Resources;
using WelmeBex.Resources.General;

namespace App.Updates
{
    internal partial class DocumentLoader
    {
        private readonly IHostContext services;

        private static DocumentLoader currentInstance;

        private volatile bool scanRunning;

        private volatile bool connecting;

        internal static DocumentLoader Instance
        {
            get
            {
                return currentInstance;
            }
            private set
            {
                currentInstance = value;
            }
        }

        /// <summary>
        /// Only the first call creates the instance; later contexts are ignored.
        /// </summary>
        internal static void Initialize(IHostContext context)
        {
            if (DocumentLoader.Instance != null)
            {
                return;
            }
            DocumentLoader.Instance = new DocumentLoader(context);
        }

        private DocumentLoader(IHostContext context)
        {
            this.services = context;
            this.services.ScanTool.ECUSelectionRequired += this.SelectEcu;
        }

        /// <summary>
        /// While connecting, when several ECUs answer, the user picks the one to talk to. The
        /// connection waits on its worker until the choice is made on the UI thread.
        /// </summary>
        private void SelectEcu(object sender, SelectedECUEventArgs e)
        {
            TaskRunner.RunOnUiThread(delegate ()
            {
                using (WelmeBex.PopupDialogForm dialog = new WelmeBex.PopupDialogForm(WelmeBex.DialogButtons.None))
                {
                    ECUSelector selector = new ECUSelector(this.services.Preferences, this.services.ScanTool, e);
                    dialog.SetUserControl(selector);
                    dialog.ShowDialog(MainForm.MainFormReference);
                    selector.Cleanup();
                }
            }).Wait();
        }

        internal ConnectingStatusDisplay ShowProgressForm(Control owner, bool refresh, bool skipTargetSelection = false, System.Action onConnected = null)
        {
            this.services.ErrorNotifier.ClearError();
            // Returning null while a connection is being made keeps a second progress dialog from
            // opening over a running connect.
            if (this.connecting)
            {
                return null;
            }
            // Without a valid licence the prompt is shown and no dialog is created, so callers
            // must handle a null return.
            if (!((UpdateClient)SyncClient.IsValid).IsValid)
            {
                App.Activation.LicenseInfoForm.ShowLicenseDialog(owner, this.services);
                return null;
            }
            return this.ShowConnectingProgress(owner, onConnected);
        }

        /// <summary>
        /// What follows the checks: the progress dialog, and the connection made on a worker.
        /// </summary>
        private ConnectingStatusDisplay ShowConnectingProgress(Control owner, System.Action onConnected)
        {
            this.services.GaugeLayout.TrackEvent((string)StringDecoder.ScanStatus());
            // Centre on the owning form when one is found, otherwise on the screen.
            WelmeBex.PopupDialogForm progressDialog = new WelmeBex.PopupDialogForm(false)
            {
                Owner = WelmeBex.PopupDialogForm.FindOwningForm(owner)
            };
            if (progressDialog.Owner != null)
            {
                progressDialog.StartPosition = FormStartPosition.CenterParent;
            }
            else
            {
                progressDialog.StartPosition = FormStartPosition.CenterScreen;
            }
            ConnectingStatusDisplay progressForm = new ConnectingStatusDisplay(this.services);
            progressDialog.SetUserControl(progressForm);
            // Removing the control box means the user cannot close the progress dialog from its
            // title bar.
            progressDialog.ControlBox = false;
            this.connecting = true;
            // The adapter is connected on a worker while the dialog shows its progress; the dialog
            // is shown from the UI thread once the worker has started, and this method returns the
            // form immediately.
            Task.Run(() =>
            {
                try
                {
                    Communications communications = this.services.Preferences.Communications;
                    ScanTool scanTool = this.services.ScanTool;
                    // The scan tool works with the connection preferences the Settings page
                    // edits, and the ECU chosen while connecting is kept for the next time.
                    scanTool.CommunicationSettings = communications.CommunicationSettings;
                    scanTool.WifiSettings = communications.WifiSettings;
                    scanTool.ActiveECU = communications.ActiveECU;
                    scanTool.PromptForECU = communications.PromptForECU;
                    scanTool.Connect(SelectConnection(communications), communications.DefaultProtocol);
                    communications.ActiveECU = scanTool.ActiveECU;
                    this.CloseProgressForm(progressForm);
                    if (onConnected != null)
                    {
                        onConnected();
                    }
                }
                catch (Exception ex)
                {
                    this.InvokeOnUiThread(owner, ex, progressDialog, progressForm);
                }
                finally
                {
                    this.connecting = false;
                }
            });
            try
            {
                if (!progressDialog.IsDisposed)
                {
                    progressDialog.Show(progressDialog.Owner);
                }
            }
            catch (Exception ex)
            {
                this.ReportError(ex);
            }
            return progressForm;
        }

        /// <summary>
        /// The adapter the Settings page's connection tab chose: a Wi-Fi adapter, a USB adapter
        /// or, otherwise, the serial port.
        /// </summary>
        private static ConnectionSettings SelectConnection(Communications communications)
        {
            switch (communications.InterfaceCommunicationType)
            {
                case Adapters.ConnectionType.Wifi:
                    return communications.WifiSettings;
                case Adapters.ConnectionType.Usb:
                    return communications.UsbSettings;
                default:
                    return communications.SerialPortSettings;
            }
        }

        internal Task BeginScan()
        {
            if (this.scanRunning)
            {
                return Task.CompletedTask;
            }
            this.scanRunning = true;
            // The flag is cleared only in the finally of StopScanAfterDelayAsync, so overlapping
            // calls while a stop is in progress return a completed task and do nothing.
            return Task.Run(new System.Func<Task>(this.StopScanAfterDelayAsync));
        }

        private async Task StopScanAfterDelayAsync()
        {
            try
            {
                await TaskRunner.RunOnUiThread(() => MainForm.MainFormReference.UseWaitCursor = true);
                // The wait cursor is shown for 50 ms before the adapter is disconnected; it is
                // taken away in finally, even if Disconnect throws.
                await Task.Delay(50).ConfigureAwait(false);
                this.services.ScanTool.Disconnect();
            }
            catch (Exception ex)
            {
                this.ReportError(ex);
            }
            finally
            {
                await TaskRunner.RunOnUiThread(() => MainForm.MainFormReference.UseWaitCursor = false);
                this.scanRunning = false;
            }
        }

        /// <summary>
        /// Replaces the progress content with an error report in the same dialog, then disposes the
        /// progress form that is no longer shown.
        /// </summary>
        private void InvokeOnUiThread(Control owner, Exception failure, WelmeBex.PopupDialogForm dialog, ConnectingStatusDisplay progressForm)
        {
            TaskRunner.RunOnUiThread(delegate ()
            {
                try
                {
                    ConnectionErrorDisplay report = new ConnectionErrorDisplay(ConnectionErrorKind.Connect, failure.Message, (failure as Changes.IDetailedException)?.GetDetails(), failure.HelpLink);
                    dialog.SetUserControl(report);
                    progressForm.Dispose();
                    // The handler acts only when the user closed the dialog; a programmatic close
                    // leaves the connection as it is.
                    dialog.FormClosed += async (sender, e) =>
                    {
                        try
                        {
                            if (e.CloseReason == CloseReason.UserClosing)
                            {
                                // For this report kind a new progress dialog is opened; every
                                // other kind stops the scan instead.
                                if (report.ConnectionErrorDisplayAction == ConnectionErrorAction.Retry)
                                {
                                    this.ShowProgressForm(owner, false, false, null);
                                }
                                else
                                {
                                    await this.BeginScan();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            this.ReportError(ex);
                        }
                    };
                }
                catch (Exception ex)
                {
                    this.ReportError(ex);
                }
            });
        }

        private void CloseProgressForm(ConnectingStatusDisplay progressForm)
        {
            TaskRunner.RunOnUiThread(delegate ()
            {
                try
                {
                    // The form may already be closed or disposed when this runs; any exception
                    // from closing is swallowed.
                    if (progressForm != null && !progressForm.IsDisposed)
                    {
                        progressForm.Close();
                    }
                }
                catch
                {
                }
            });
        }

        private void ReportError(Exception error)
        {
            this.services.ErrorNotifier.DisplayError(error);
        }
    }
}
