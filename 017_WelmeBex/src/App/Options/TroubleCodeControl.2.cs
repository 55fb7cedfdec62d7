using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Markers;
using ConfigurationStore;
using Marshalling;
using PidModel;
using AxisScalingType;

namespace App.Options {
public partial class TroubleCodeControl: UserControl,IImageReceiver,WelmeBex.Resources.IApplyResources {
        private async Task ConfirmClearCodesAsync() {
            ConfirmationDialog confirmation = new ConfirmationDialog();
            confirmation.SetMessage(WelmeBex.Resources.General.Strings.FunctionsAffectingVehicleOperationWarning);
            // Confirmation is disabled on a simulated protocol, so the clear can only proceed
            // against a real connection.
            confirmation.SetConfirmationEnabled(!vehicleSession.ConnectionManager.GetProtocol().IsSimulated());
            using (WelmeBex.PopupDialogForm warningForm = new WelmeBex.PopupDialogForm(false)) {
                warningForm.SetUserControl(confirmation);
                if (warningForm.ShowDialog(this) == DialogResult.Yes) {
                    // The "don't show again" choice is saved only when the user confirms with Yes.
                    vehicleSession.Settings.General.SkipOperationWarning = confirmation.IsDontShowAgainChecked();
                    await ClearCodesAsync();
                }
            }
        }

        private async Task<VehicleCheckResult> FetchCodesAsync() {
            List<VehicleModule> modules = await Task.Run(() => LoadModules());
            if (modules == null) return null;
            return await TaskRunner.RunOnUiThread(() => SelectModulesAndRead(modules));
        }

        private async Task ReadCodesAsync() {
                // The flag stops overlapping reads when the handler fires again before the
                // previous read finishes; it is only touched on the calling context, so a plain
                // bool suffices.
                if (hasPendingRead) return;
                hasPendingRead = true;
                try {
                    try {
                        VehicleCheckResult checkResult = await FetchCodesAsync();
                        try {
                            try {
                                await TaskRunner.RunOnUiThread(BeginReadingCodes);
                                // Cleared before reading so a failed or skipped read leaves no
                                // stale codes from the previous pass.
                                moduleCodes = null;
                                if (MainForm.IsLicenseChecked) {
                                    await Task.Delay(10000);
                                } else {
                                    // Monitoring is stopped before the module codes are read, and
                                    // the version is taken only after a successful read.
                                    await connectionManager.GetProtocol().StopMonitoringAsync();
                                    ModuleCodeResult codes = await Task.Run(() => ReadModuleCodes(checkResult));
                                    moduleCodes = codes;
                                    lastVersion = connectionManager.GetProtocol().GetVersion();
                                }
                            } catch (Exception ex) {
                                Logger.LogError(ex, null);
                            }
                        } finally {
                            // CompleteRead runs even when reading threw, so the panel always
                            // leaves its reading state; checkResult may be null here if no modules
                            // were loaded.
                            await TaskRunner.RunOnUiThread(() => CompleteRead(checkResult));
                        }
                    } catch (OperationCanceledException) {
                    }
                } finally {
                    // Reset in the outer finally so a cancelled or failed read never leaves
                    // further reads blocked.
                    hasPendingRead = false;
                }
        }

        private async Task OnConnectionChangedAsync(ConnectionInfo connection) {
                try {
                    await TaskRunner.RunOnUiThread(() => UpdateButtonsFromConnection(connection));
                    // Codes are reloaded only on a reconnect while the adapter is idle, so a
                    // reload never competes with work already in progress.
                    if (connection.IsConnected() && lastConnectionState && !connectionManager.GetAdapter().GetState().IsBusy()) {
                        await ReloadCodesAsync();
                    }
                }
                catch (Exception ex) {
                    ShowError(ex);
                }
        }
    }
    public partial class DataLoadPanel: UserControl,WelmeBex.Resources.IApplyResources {
        private async Task InitializeAsync(DataSource source) {
                    try {
                        // Values load only once, while the source is ready and nothing has loaded
                        // yet.
                        if (source.IsReady() && source.GetStatus() == LoadStatus.None) {
                            activePids = vehicleSession.ConnectionManager.GetPidManager().GetActivePids();
                            pidValues = new Dictionary<EditablePid, NamedValue>();
                            await TaskRunner.RunOnUiThread(PopulateValues);
                        }
                    }
                    catch (Exception exception) {
                        this.ShowError(exception);
                    }
        }

        private async Task LoadDataAsync(DataSource source) {
            try {
                if (source.HasChanged()) {
                    activePids = vehicleSession.ConnectionManager.GetPidManager().GetActivePids();
                    await TaskRunner.RunOnUiThread(RefreshValues);
                }
            } catch (Exception exception) {
                ShowError(exception);
            }
        }
    }
}
