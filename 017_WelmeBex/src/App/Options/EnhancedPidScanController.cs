/*
 * Drives enhanced PID scanning from WinForms dialogs parented to the owner window, on top of the
 * base scan controller. ShowEnhancedScanDialog hosts a vehicle-selection control that can start a
 * rescan through ScanWithCallback. ScanVehicles asks for confirmation, then RunScan runs the scan
 * on a worker task while a modal progress dialog holds the UI thread until the worker closes it.
 * The base-class overrides send errors to the notifier, queue result saving in the background, and
 * move rescans and warnings onto the UI thread through TaskRunner.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelmeBex.Resources.General;
using Changes;
using ConfigurationStore;
using DiagnosticsResult;
using Marshalling;
using Pids;
using ScanControls;
using Services;
using Storage;
using Vehicles;

#nullable enable
namespace App.Options
{
    public class EnhancedPidScanController : EnhancedPidScanControllerBase
    {
        private readonly IWin32Window owner;
        private readonly IErrorNotifier errorNotifier;
        private readonly string configurationName;

        /// <summary>
        /// The owner window parents every dialog and message box shown by this controller; the
        /// fourth base argument is passed as null.
        /// </summary>
        public EnhancedPidScanController(IWin32Window owner, IScanToolDevice scanTool, IPidMonitorService pidMonitor, IVehicleStore vehicleStore, IEnhancedPidSource pidSource, IErrorNotifier errorNotifier, string configurationName, DownloadRequest downloadRequest, IVehicleInfoProvider vehicleInfo)
            : base(scanTool, pidMonitor, vehicleStore, null, downloadRequest, vehicleInfo, pidSource)
        {
            this.owner = owner;
            this.errorNotifier = errorNotifier;
            this.configurationName = configurationName;
        }

        internal void SetSessionState(UploadBatch batch, bool state)
        {
            SessionManager.SetState(batch, state);
        }

        internal void RemoveSession(UploadItem item)
        {
            SessionManager.Remove(item);
        }

        public void ShowEnhancedScanDialog()
        {
            using (WelmeBex.PopupDialogForm form = new WelmeBex.PopupDialogForm(WelmeBex.DialogButtons.OKCancel))
            {
                VehicleSelectionControl control = new VehicleSelectionControl();
                // The control receives this controller and ScanWithCallback, so it can start a
                // full rescan and get its completion callback run once the progress dialog has
                // closed.
                control.Initialize(errorNotifier, configurationName, GetDefinitionSource(), VehicleManager, MonitorService, this, ScanWithCallback);
                // The handler is removed in the finally block, so the control stops calling into
                // the controller after the dialog ends, even if showing it throws.
                control.ActiveVehicleChanged += OnActiveVehicleChanged;
                try
                {
                    form.SetUserControl(control);
                    if (form.ShowDialog(owner) == DialogResult.OK)
                    {
                        // On OK, a closed connection means the vehicle picked in the control is
                        // selected; an open connection means the current vehicle is reloaded
                        // instead.
                        if (!VehicleManager.GetConnection().IsOpen())
                            SelectVehicle(control.GetSelectedVehicle(), false);
                        else
                            ReloadVehicle();
                    }
                }
                finally
                {
                    control.ActiveVehicleChanged -= OnActiveVehicleChanged;
                }
            }
        }

        private void OnActiveVehicleChanged(object? sender, ActiveVehicleChangedEventArgs e)
        {
            try
            {
                // With a connection open, a change of active vehicle in the control is ignored
                // here, and the OK path later reloads rather than switches.
                if (!VehicleManager.GetConnection().IsOpen())
                    SelectVehicle(e.GetVehicle(), false);
            }
            catch (Exception error)
            {
                HandleError(error);
            }
        }

        internal void ScanVehicles(bool rescan, EnhancedPidScanRequest[]? requests = null, Action? onCompleted = null)
        {
            // Explicit requests take priority; otherwise the active vehicle's profile supplies
            // them, and the result is null when there is no active vehicle. A null or empty array
            // returns at once without invoking onCompleted.
            EnhancedPidScanRequest[]? pending = requests ?? VehicleManager.GetGarage().GetActiveVehicle()?.GetProfile().GetEnhancedPidScanRequests();
            if (pending is not {Length: >0})
                return;

            // Any answer other than Yes aborts, and onCompleted is not invoked in that case
            // either.
            if ((MessageBox.Show(owner, string.Format(Strings.EnhancedPidScanWarningFormatString, MainForm.AppTitle), Strings.WarningText, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes))
                return;

            RunScan(rescan, pending, onCompleted);
        }

        private void RunScan(bool rescan, EnhancedPidScanRequest[] requests, Action? onCompleted)
        {
            using WelmeBex.PopupDialogForm form = new WelmeBex.PopupDialogForm(WelmeBex.DialogButtons.Cancel);
            ScanProgressControl progressControl = new ScanProgressControl();
            form.SetUserControl(progressControl);
            var cancellation = new CancellationTokenSource();
            // The task is not awaited: ShowDialog below keeps a message loop running, so progress
            // reports and the UI-thread close can run while the worker scans.
            Task.Run(() =>
            {
                try
                {
                    // A rescan covers all PIDs; ScanWithCallback passes true and
                    // RefreshVehicleList passes false.
                    if (rescan)
                        ScanAllPids(requests, progressControl.ReportProgress, cancellation.Token);
                    else
                        ScanPids(requests, progressControl.ReportProgress, cancellation.Token);
                }
                catch (Exception error)
                {
                    HandleError(error);
                }
                finally
                {
                    // Close runs on the UI thread and ends the ShowDialog call below; each step
                    // has its own empty catch, so a failed close still lets onCompleted run.
                    TaskRunner.RunOnUiThread(() =>
                    {
                        try
                        {
                            form.Close();
                        }
                        catch
                        {
                        }

                        try
                        {
                            onCompleted?.Invoke();
                        }
                        catch
                        {
                        }
                    });
                }
            });
            // Pressing Cancel returns before the scan ends and only signals the token. A close
            // from the worker with no result set also returns Cancel in WinForms, so the token is
            // signalled after a normal finish too.
            if (form.ShowDialog(owner) == DialogResult.Cancel)
                cancellation.Cancel();
        }

        private void ScanWithCallback(Action onCompleted)
        {
            try
            {
                ScanVehicles(true, null, onCompleted);
            }
            catch (Exception error)
            {
                HandleError(error);
            }
        }

        /// <summary>
        /// The batch is saved once, then after PendingUploads completes and a 250 ms pause, each
        /// result is copied into that same batch on the UI thread and saved again. For example,
        /// three results give four saves, and a null list gives one.
        /// </summary>
        private void StartScanProcessing(UploadBatch batch, List<PidScanResult>? results)
        {
            Task.Run(async () =>
            {
                try
                {
                    SaveBatch(batch);

                    await PendingUploads.WaitAsync().ConfigureAwait(false);
                    await Task.Delay(250).ConfigureAwait(false);

                    await TaskRunner.RunOnUiThread(() =>
                    {
                        results?.ForEach(result =>
                        {
                            batch.SetEcuId(result.GetEcuId());
                            batch.SetRequest(result.GetRequest());
                            batch.SetResponse(result.GetResponse());
                            batch.SetHeader(result.GetHeader());
                            // Without a name in the result, the batch keeps the name set by an
                            // earlier result or the initial one.
                            if (result.HasName())
                                batch.SetName(result.GetName());
                            SaveBatch(batch);
                        });
                    });
                }
                catch (Exception error)
                {
                    HandleError(error);
                }
            });
        }

        protected override void HandleError(Exception error)
        {
            errorNotifier.DisplayError(error);
        }

        /// <summary>
        /// Returns an already completed task, so awaiting callers do not wait for the saves;
        /// failures in the background work go to HandleError.
        /// </summary>
        protected override Task ProcessScanAsync(UploadBatch batch, bool addMoreResults, List<PidScanResult>? results)
        {
            try
            {
                StartScanProcessing(batch, results);
            }
            catch (Exception err)
            {
                HandleError(err);
            }

            return Task.CompletedTask;
        }

        protected override void RefreshVehicleList(EnhancedPidScanRequest[] requests)
        {
            // Marshalled to the UI thread because ScanVehicles shows a message box and a modal
            // dialog parented to owner.
            TaskRunner.RunOnUiThread(() =>
            {
                try
                {
                    // Passes the given requests with rescan false, so the active profile is not
                    // consulted.
                    ScanVehicles(false, requests, null);
                }
                catch (Exception error)
                {
                    HandleError(error);
                }
            });
        }

        protected override void OnEngineRunning()
        {
            TaskRunner.RunOnUiThread(() =>
            {
                try
                {
                    // Shown on the UI thread with OK only; nothing is retried after it is
                    // dismissed.
                    MessageBox.Show(owner, string.Format(Strings.UnableToReadVinDueToEngineRunningWarningFormatString, MainForm.AppTitle), Strings.WarningText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                catch (Exception error)
                {
                    HandleError(error);
                }
            });
        }
    }
}
#nullable disable
