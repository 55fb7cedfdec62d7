namespace DocumentViewer {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using WelmeBex.Controls;
    using WelmeBex.Core;
    using WelmeBex.Interfaces;
    using WelmeBex.OBD2;
    using WelmeBex.OBD2.Definitions;
    using WelmeBex.Resources;
    using WelmeBex.Utilities;
    using Strings = WelmeBex.Resources.General.Strings;

    public partial class DiagnosticsView {
        /// <summary>
        /// Reads every diagnostic mode and the supported live values in turn, then hands the
        /// resulting document to the load context; on failure the document stays null.
        /// </summary>
        private async Task ReadAllModesAsync() {
            LoadContext loadContext = new LoadContext();
            loadContext.viewer = this;
            loadContext.document = null;

            try {
                try {
                    ModeReadSession session = new ModeReadSession();
                    session.loadContext = loadContext;
                    // The busy flag is cleared in the finally block, so it is reset even when a
                    // read throws.
                    isBusy = true;

                    await Marshalling.TaskRunner.RunOnUiThread(new Action(session.loadContext.ShowLoadingState)).ConfigureAwait(false);
                    // The connection is prepared before any mode is read.
                    await context.Controller.GetConnection().PrepareAsync().ConfigureAwait(false);

                    SetStatusText(string.Format((string)App.Text.StringDecoder.ReadingStatusFormat(),
                        Strings.ReadingDataText, Strings.MonitorStatusReportText));
                    var monitorStatus = await RunOffThreadAsync(context.Controller.GetMonitorStatus().ReadStatus).ConfigureAwait(false);

                    SetStatusText(string.Format((string)App.Text.StringDecoder.ReadingStatusFormat(),
                        Strings.ReadingDataText, Strings.TroubleCodeReportText));
                    session.troubleCodes = await RunOffThreadAsync(session.loadContext.CreateStoreRequest).ConfigureAwait(false);

                    SetStatusText(string.Format((string)App.Text.StringDecoder.ReadingStatusFormat(),
                        Strings.ReadingDataText, Strings.Mode02FreezeFrameText));
                    // Unlike the other reads this await keeps the captured context, so code after
                    // it may resume on the calling thread.
                    var freezeFrame = await RunOffThreadAsync(session.ResolveDocument);

                    SetStatusText(string.Format((string)App.Text.StringDecoder.ReadingStatusFormat(),
                        Strings.ReadingDataText, Strings.Mode05OxygenSensorsText));
                    var oxygenSensors = await RunOffThreadAsync(context.Controller.GetOxygenSensorTests().Read).ConfigureAwait(false);

                    SetStatusText(string.Format((string)App.Text.StringDecoder.ReadingStatusFormat(),
                        Strings.ReadingDataText, Strings.Mode06OnBoardMonitoringText));
                    var onBoardMonitoring = await RunOffThreadAsync(context.Controller.GetOnBoardMonitoring().Read).ConfigureAwait(false);

                    SetStatusText(string.Format((string)App.Text.StringDecoder.ReadingStatusFormat(),
                        Strings.ReadingDataText, Strings.Mode09VehicleInformationText));
                    var vehicleInformation = await RunOffThreadAsync(context.Controller.GetVehicleInformation().Read).ConfigureAwait(false);

                    var values = new Readings.PidValueCollection();
                    List<Int32> keys = new List<Int32>();
                    var pids = context.Controller.GetPidSet().GetSupportedPids();

                    for (Int32 index = 0; index < pids.Length; index++) {
                        RequestContext request = new RequestContext();
                        request.stateContext = session;
                        request.pid = pids[index];

                        // Only read-only PIDs are de-duplicated by key and filtered; other PIDs
                        // are always read.
                        if (request.pid is PidModel.ReadOnlyPid) {
                            // Skips a PID whose key was already read, composite PIDs, and the four
                            // excluded PIDs of the editable instance.
                            if (keys.Contains(request.pid.GetKey()) ||
                                Changes.IScanToolDevice.IsComposite(request.pid) ||
                                request.pid == PidModel.EditablePid.GetInstance().ExcludedPid1 ||
                                request.pid == PidModel.EditablePid.GetInstance().ExcludedPid2 ||
                                request.pid == PidModel.EditablePid.GetInstance().ExcludedPid3 ||
                                request.pid == PidModel.EditablePid.GetInstance().ExcludedPid4) {
                                continue;
                            }

                            keys.Add(request.pid.GetKey());
                        }

                        SetStatusText(string.Format((string)App.Text.StringDecoder.ReadingStatusFormat(),
                            Strings.ReadingDataText, request.pid.GetDisplayName()));

                        var value = await RunOffThreadAsync(request.ResolveRequest).ConfigureAwait(false);
                        // A PID that yields no value is left out of the collection rather than
                        // stored as null.
                        if (value != null) {
                            values.Add(value);
                        }
                    }

                    // When this flag is set, every mode result is discarded and the document
                    // carries only the version, protocol and live values.
                    if (App.Options.MainForm.IsLicenseChecked) {
                        monitorStatus = null;
                        session.troubleCodes = null;
                        freezeFrame = null;
                        oxygenSensors = null;
                        onBoardMonitoring = null;
                        vehicleInformation = null;
                    }

                    // The version is kept in a field as well as passed to the document.
                    lastVersion = context.Controller.GetConnection().GetVersion();
                    session.loadContext.document = new Changes.ScanDocument(lastVersion,
                        (Changes.ProtocolKind)context.Controller.GetProtocol(),
                        monitorStatus,
                        session.troubleCodes,
                        freezeFrame,
                        oxygenSensors,
                        onBoardMonitoring,
                        vehicleInformation,
                        values);
                }
                catch (Exception e) {
                    // Errors are logged rather than rethrown, so the finally block still runs with
                    // a null document.
                    App.Options.ErrorLog.Report(e, null);
                }
            }
            finally {
                isBusy = false;
                // The load context always runs, whether a document was built or not.
                await Marshalling.TaskRunner.RunOnUiThread(new Func<Task>(loadContext.ExecuteAsync));
            }
        }
    }
}
