using App.Options;
using App.Text;
using Changes;
using Channels;
using Client;
using ConfigurationStore;
using Controls;
using DiagnosticsResult;
using Licensing;
using Marshalling;
using WelmeBex.Controls;
using WelmeBex.OBD2;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelmeBex.OBD2.Definitions;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using WelmeBex.WebServices;
using Vehicles;

namespace App.Updates
{
    internal class DocumentLoader
    {
        private readonly IHostContext services;

        private static DocumentLoader currentInstance;

        private volatile bool scanRunning;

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
        }

        internal ScanProgressForm ShowProgressForm(Control owner, bool refresh, bool skipTargetSelection = false, System.Action onConnected = null)
        {
            this.services.ErrorNotifier.ClearError();
            // Returning null while the connection is busy keeps a second progress dialog from
            // opening over a running connect.
            if (this.services.Vehicle.GetConnection().IsBusy())
            {
                return null;
            }
            // Without a valid licence the prompt is shown and no dialog is created, so callers
            // must handle a null return.
            if (!((UpdateClient)SyncClient.IsValid).IsValid)
            {
                LicensePrompt.Show(owner, this.services);
                return null;
            }
            // SelectScanTarget can throw OperationCanceledException when the user cancels; that
            // propagates to the caller before any dialog is built.
            VehicleNetwork network = skipTargetSelection ? null : this.SelectScanTarget(owner);
            if (network == null)
            {
                this.services.GaugeLayout.SetStatus(StringDecoder.ScanStatus());
            }
            else
            {
                UploadBatch currentAdapter = this.services.Adapter.GetCurrent();
                this.services.GaugeLayout.SetStatus(string.Format(StringDecoder.ScanNetworkStatusFormat(), WelmeBex.Resources.EnumResourceExtensions.GetDescription(network.GetProtocol()), (currentAdapter != null) ? currentAdapter.GetName() : StringDecoder.NoAdapterName()));
            }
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
            ScanProgressForm progressForm = new ScanProgressForm(this.services);
            progressDialog.SetContent(progressForm);
            // Removing the control box means the user cannot close the progress dialog from its
            // title bar.
            progressDialog.ControlBox = false;
            // ShowDialog blocks, so it is started on a background task and the method returns the
            // form immediately; the IsDisposed check covers the form being disposed before the
            // task runs.
            Task.Run((System.Func<Task>)(async () =>
            {
                try
                {
                    this.services.ErrorNotifier.DisplayedState = ConnectionState.Connecting;
                    if (!progressDialog.IsDisposed)
                    {
                        progressDialog.ShowDialog(owner);
                    }
                }
                catch (Exception ex)
                {
                    this.ReportError(ex);
                }
            }));
            return progressForm;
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
                this.services.ScanIndicator.Begin();
                // The indicator is begun and left visible for 50 ms before the session is stopped;
                // End always runs in finally, even if Stop throws.
                await Task.Delay(50).ConfigureAwait(false);
                this.services.Vehicle.GetSession().Stop();
            }
            catch (Exception ex)
            {
                this.ReportError(ex);
            }
            finally
            {
                this.services.ScanIndicator.End();
                this.scanRunning = false;
            }
        }

        /// <summary>
        /// Replaces the progress content with an error report in the same dialog, then disposes the
        /// progress form that is no longer shown.
        /// </summary>
        private void InvokeOnUiThread(Control owner, ScanFailure failure, WelmeBex.PopupDialogForm dialog, ScanProgressForm progressForm)
        {
            TaskRunner.RunOnUiThread(delegate ()
            {
                try
                {
                    ErrorReport report = new ErrorReport(StateFlag.First, failure.Message, failure.GetDetails(), failure.HelpLink);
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
                                // For this report kind a new progress dialog is opened unless the
                                // connection is already closing; every other kind stops the scan
                                // instead.
                                if (report.Kind == ChannelKind.Second)
                                {
                                    if (!this.services.Vehicle.GetConnection().IsClosing())
                                    {
                                        this.ShowProgressForm(owner, false, false, null);
                                    }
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

        private void CloseProgressForm(ScanProgressForm progressForm)
        {
            TaskRunner.RunOnUiThread(delegate ()
            {
                try
                {
                    // The form may already be closed or disposed when this runs; any exception
                    // from closing is swallowed.
                    if (progressForm != null && !progressForm.IsDisposed)
                    {
                        progressForm.CloseForm();
                    }
                }
                catch
                {
                }
            });
        }

        private void ProcessSelectedDevice(Control owner, VehicleProfile profile, UploadBatch currentAdapter, bool includeHidden)
        {
            // Only the first network of the profile is confirmed; a user refusal throws
            // OperationCanceledException before any dialog opens.
            this.ConfirmEnhancedConnection(owner, profile.GetNetworks().First<VehicleNetwork>());
            ScanProgressForm progressForm = null;
            // progressForm is assigned from the call that also receives this callback, so the
            // callback uses a null-conditional in case it runs before the assignment is visible.
            progressForm = this.ShowProgressForm(owner, false, true, delegate ()
            {
                if (this.services.Vehicle.GetConnection().GetState() == ConnectionState.Connected)
                {
                    progressForm?.SetMessage(StringDecoder.ScanInProgress());
                    Task.Run(async delegate ()
                    {
                        try
                        {
                            ProfileScanResult result = null;
                            try
                            {
                                // The finally runs even when Scan throws, so the scan is stopped,
                                // the progress form closed and the failure message shown; the
                                // exception then reaches the outer catch and is displayed as well.
                                result = profile.Scan(this.services.Vehicle, includeHidden);
                            }
                            finally
                            {
                                await this.BeginScan();
                                // Results are applied only when the scan succeeded and returned at
                                // least one item; an empty successful result skips ApplyAsync but
                                // still reports completion.
                                if (result != null && result.Succeeded() && result.GetItems().Count > 0)
                                {
                                    await this.services.Adapter.ApplyAsync(owner, result.GetItems(), false);
                                }
                                this.CloseProgressForm(progressForm);
                                // Message boxes must be shown on the UI thread, and the progress
                                // form is closed first so the message is not hidden behind it.
                                await TaskRunner.RunOnUiThread(delegate ()
                                {
                                    if (result == null || !result.Succeeded())
                                    {
                                        DialogHelper.ShowMessage(owner, WelmeBex.Resources.General.Strings.ScanFailedCaption, StringDecoder.ScanFailedMessage(), null);
                                        return;
                                    }
                                    if (result.GetChangeCount() > 0)
                                    {
                                        DialogHelper.ShowMessage(owner, WelmeBex.Resources.General.Strings.ScanCompleteCaption, StringDecoder.ScanChangesMessage(), delegate ()
                                        {
                                            // When the scan produced changes, closing the message
                                            // starts a new progress dialog without network
                                            // selection being skipped.
                                            this.ShowProgressForm(owner, false, false, null);
                                        });
                                        return;
                                    }
                                    DialogHelper.ShowMessage(owner, WelmeBex.Resources.General.Strings.ScanCompleteCaption, StringDecoder.ScanNoChangesMessage(), null);
                                });
                            }
                        }
                        catch (Exception ex)
                        {
                            this.services.ErrorNotifier.DisplayError(ex);
                        }
                    });
                }
            });
        }

        /// <summary>
        /// Returns true only when the user agreed and the rescan was started; callers treat true as
        /// having taken over the scan.
        /// </summary>
        private bool ConfirmRescan(Control owner, VehicleProfile profile, UploadBatch currentAdapter, bool includeHidden)
        {
            if (MessageBox.Show(owner, string.Concat(new string[]
            {
                StringDecoder.RescanPromptStart(),
                currentAdapter.GetName(),
                StringDecoder.RescanPromptEnd()
            }), Strings.ScanRequiredCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return false;
            }
            this.ProcessSelectedDevice(owner, profile, currentAdapter, includeHidden);
            return true;
        }

        private VehicleNetwork SelectScanTarget(Control owner)
        {
            VehicleProfile profile = this.services.Profiles.GetSelected();
            // Target selection is offered only for a selected profile with channels and a data
            // source mode that supports scanning; otherwise null means a plain scan.
            if (profile != null && profile.GetChannels().Count > 0 && ConnectionModes.SupportsScan(this.services.DataSource.Current.Mode))
            {
                Workflow workflow = profile.GetWorkflow();
                if (workflow.HasChoices())
                {
                    if (PagedSelectionDialog.ShowPaged(owner, workflow) == DialogResult.OK)
                    {
                        profile.ApplyWorkflow(workflow);
                    }
                    else
                    {
                        // Cancelling the workflow pages aborts the whole scan.
                        throw new OperationCanceledException();
                    }
                }
                UploadBatch currentAdapter = this.services.Adapter.GetCurrent();
                // When a rescan is accepted the picker is not shown, and cancelling here stops the
                // caller from starting a second scan.
                if (currentAdapter != null && profile.HasPendingScan() && this.ConfirmRescan(owner, profile, currentAdapter, false))
                {
                    throw new OperationCanceledException();
                }
                using (WelmeBex.PopupDialogForm dialog = new WelmeBex.PopupDialogForm(true))
                {
                    NetworkPicker picker = new NetworkPicker();
                    picker.Initialize(this.services.Adapter.GetCurrent(), profile, DialogResult.Abort, () => this.ConfirmRescan(owner, profile, currentAdapter, true));
                    dialog.SetUserControl(picker);
                    DialogResult dialogResult = dialog.ShowDialog(owner);
                    if (DialogResult.OK == dialogResult)
                    {
                        VehicleNetwork selectedNetwork = picker.GetSelectedNetwork();
                        return (selectedNetwork == null) ? null : this.ConfirmEnhancedConnection(owner, selectedNetwork);
                    }
                    // Abort also disconnects the adapter before cancelling; any other result just
                    // cancels.
                    if (DialogResult.Abort == dialogResult)
                    {
                        this.services.Adapter.Disconnect();
                        throw new OperationCanceledException();
                    }
                    throw new OperationCanceledException();
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the network only after every required confirmation; the second warning is asked
        /// only for networks needing an elevated session, and any refusal throws
        /// OperationCanceledException.
        /// </summary>
        private VehicleNetwork ConfirmEnhancedConnection(Control owner, VehicleNetwork network)
        {
            if (MessageBox.Show(owner, Strings.ConnectingToEnhancedNetworkWarning, Strings.WarningText, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                if (network.RequiresElevatedSession())
                {
                    if (MessageBox.Show(owner, Strings.ConnectingToEnhancedNetworkElevatedDiagnosticSessionWarning, Strings.WarningText, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        return network;
                    }
                }
                else
                {
                    return network;
                }
            }
            throw new OperationCanceledException();
        }

        private void ReportError(Exception error)
        {
            this.services.ErrorNotifier.DisplayError(error);
        }

        /// <summary>
        /// Returns null, not an empty list, when there is no profile store or no networks;
        /// hasEnhanced is true if any network is enhanced.
        /// </summary>
        internal List<IChannel> GetDiscoveredDevices(out bool hasEnhanced)
        {
            hasEnhanced = false;
            VehicleNetwork[] networks = this.services.Vehicle.GetSession().GetProfile()?.GetDefinition().GetNetworks();
            if (this.services.Profiles != null && networks != null && networks.Length != 0)
            {
                hasEnhanced = Enumerable.Any<VehicleNetwork>(networks, (VehicleNetwork x) => x.IsEnhanced());
                // Channels of all networks are flattened into one list in network order;
                // duplicates across networks are kept.
                return Enumerable.ToList<IChannel>(Enumerable.SelectMany<VehicleNetwork, NetworkChannel>(networks, (VehicleNetwork x) => x.GetChannels()));
            }
            return null;
        }
    }
}
