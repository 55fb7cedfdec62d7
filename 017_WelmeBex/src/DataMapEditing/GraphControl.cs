/*
 * Graphs PID values on a tool strip and plotter. Live samples from the scan tool or from recorded
 * playback are added to a working graph collection, and the plotter is rebuilt or extended from
 * that collection. Attach must run before the control loads: it sets the host, builds the working
 * collection from a saved curve set or a one-item default, and subscribes to monitor, connection,
 * unit, vehicle and playback events. Detach stops collection and removes those subscriptions.
 * ActiveWorkbook picks whether the working collection or one opened from a file or vehicle storage
 * is shown, and button states are recomputed from collection state, connection, playback and the
 * active vehicle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using App.Options;
using App.Text;
using Changes;
using Client;
using DeviceListResources;
using EnumUtilities;
using Markers;
using Marshalling;
using WelmeBex.Resources;
using WelmeBex.Graphing;
using WelmeBex.Utilities.VehicleManagement;
using WelmeBex.OBD2;
using WelmeBex.OBD2.Applications.Logs;
using WelmeBex.Interfaces.Plotting;
using WelmeBex.Utilities;
using GraphSettings = WelmeBex.Interfaces.Plotting.GraphSettings;
using WelmeBex.Interfaces.OBD2;
using VehicleDatabase = WelmeBex.Utilities.VehicleManagement.VehicleDatabase;

namespace DataMapEditing
{
    /// <summary>
    /// Registered with the PID monitor as a reader, so the monitor asks RequiredPIDs which PIDs to
    /// poll and is told through RequiredPIDsChanged when that set changes.
    /// </summary>
    public class GraphControl : UserControl, IReadPIDs, IImageReceiver, IApplyResources
    {
        /// <summary>
        /// File extension for saved graph collections, used by the file dialogs and by the names
        /// given to stored vehicle data.
        /// </summary>
        private static readonly string GroupExtension;

        /// <summary>
        /// Set once, by the first Attach call; later calls with another context keep the first one.
        /// </summary>
        private IHostContext host;
        /// <summary>
        /// Recreated by every DisplayData call, so handlers must read the field rather than keep an
        /// earlier plotter.
        /// </summary>
        private Plotter graphView;
        /// <summary>
        /// Collection that receives live samples; it is the only one that captures, and its
        /// configuration is what SaveSettings writes.
        /// </summary>
        private GraphCollection workingDocument;
        /// <summary>
        /// Collection read from a file or from vehicle storage; it is cleared when a capture
        /// starts.
        /// </summary>
        private GraphCollection loadedDocument;
        private GraphSettings displaySettings;
        /// <summary>
        /// True while the plotter shows workingDocument; ShowWorkbook sets it by comparing
        /// references.
        /// </summary>
        private bool useDefaultDocument;
        /// <summary>
        /// VIN of the recording being played back, kept so GetActiveSelection has one when no scan
        /// tool is connected.
        /// </summary>
        private string pendingSelection;
        /// <summary>
        /// Folder of the last successful save or open, reused as the starting folder for both
        /// dialogs.
        /// </summary>
        private string lastDirectory;
        /// <summary>
        /// The two flags are separate so that one-time setup runs once while event subscriptions
        /// can be removed by Detach and added again by the next Attach.
        /// </summary>
        private bool subscribed;
        private bool initialized;

        private IContainer components;
        private ToolStripContainer toolStripContainer;
        private ToolStrip toolStrip;
        private ToolStripButton saveButton;
        private ToolStripButton openButton;
        private ToolStripSeparator fileSeparator;
        private ToolStripButton singleButton;
        private ToolStripButton continuousButton;
        private ToolStripButton stopButton;
        private ToolStripButton configureButton;
        private ToolStripSeparator loadSeparator;
        private ToolStripSeparator stopSeparator;
        private ToolStripButton zoomButton;
        private ToolStripButton restoreButton;
        private ToolStripButton panButton;
        private ToolStripButton storeButton;
        private ToolStripButton loadButton;
        private ToolStripSeparator configureSeparator;

        static GraphControl()
        {
            GroupExtension = (string)StringDecoder.DecodeAt15262Len10();
        }

        /// <summary>
        /// Display settings start as defaults, and Attach replaces them if a saved settings file
        /// can be read.
        /// </summary>
        public GraphControl()
        {
            displaySettings = new GraphSettings();

            InitializeComponent();
            ApplyResourceStrings();
        }

        /// <summary>
        /// Both paths depend on host, so they are only valid after Attach has set it.
        /// </summary>
        private string CurveSetPath => Path.Combine(host.ApplicationDataDirectory, string.Format((string)StringDecoder.DecodeAt74400Len44(), GraphConfiguration.FileExtension));

        private string DisplaySettingsPath => Path.Combine(host.ApplicationDataDirectory, string.Format((string)StringDecoder.DecodeAt73388Len34(), GraphSettings.FileExtension));

        /// <summary>
        /// Each read also creates the folder if it is missing, so the dialogs never start in a
        /// folder that does not exist.
        /// </summary>
        private string GraphStorageFolder
        {
            get
            {
                var result = Path.Combine(host.MyDocumentsPath, (string)StringDecoder.DecodeAt21064Len12());
                Infrastructure.DirectoryHelper.EnsureDirectory(result);
                return result;
            }
        }

        /// <summary>
        /// Falls back to workingDocument when nothing has been loaded, so callers get null only
        /// when workingDocument itself is null.
        /// </summary>
        private GraphCollection ActiveWorkbook
        {
            get
            {
                if ((useDefaultDocument) || (loadedDocument == null))
                {
                    return workingDocument;
                }
                return loadedDocument;
            }
        }

        /// <summary>
        /// Idempotent in two stages. The first block runs only on the first call, and the
        /// subscription block runs whenever the control is not subscribed, for example after
        /// Detach.
        /// </summary>
        public void Attach(IHostContext context)
        {
            if (!initialized)
            {
                initialized = true;

                host = context;

                // Forces a window handle now so that TaskRunner.RunOnUiThread calls from the handlers
                // below can marshal to the UI thread before the control is shown.
                this.CreateHandle();

                // A missing, unreadable or invalid curve set file is ignored, and the default set
                // below is used instead.
                GraphConfiguration curves = null;
                try
                {
                    var path = CurveSetPath;

                    if (File.Exists(path))
                    {
                        curves = GraphItemExtensions.PrepareGraphNumbers(GraphConfiguration.Load(path));
                    }
                }
                catch
                {
                }

                if (curves == null)
                {
                    // Default curve set: a single item graphing the control module voltage in red.
                    curves = new GraphConfiguration();
                    curves.AddItem(new GraphItem(new PIDLoggableItem(PID.SAE.ControlModuleVoltage), Color.Red));
                }

                workingDocument = new GraphCollection(curves, host.ScanTool);

                // Subscribed only once, in the one-time block, so Detach does not remove it; it
                // drives the PID-set notification and the UI refresh when capture starts or stops.
                workingDocument.CollectionStateChanged += OnCollectionTypeChanged;

                try
                {
                    if (File.Exists(DisplaySettingsPath))
                    {
                        displaySettings = GraphSettings.Load(DisplaySettingsPath);
                    }
                }
                catch
                {

                }

                // UpdateCaptureButtons reads workingDocument and host, so it must follow both
                // assignments above.
                UpdateCaptureButtons();
                ApplySettings();

                // License changes re-run ApplySettings so the advanced graphing options follow the
                // current license state.
                SyncClient.IsValid.Changed += OnLicenseChanged;
            }

            if (!subscribed)
            {
                subscribed = true;

                host.PidMonitor.NewPIDResponseArrived += OnDataReceived;
                host.PidMonitor.PIDFrameCompleted += OnConfigurationChanged;
                host.ScanTool.ConnectionStatusChanged += OnConnectionChanged;
                host.ScanTool.UnitSystemChanged += OnUnitSystemChanged;
                host.VehicleManagement.ActiveVehicleChanged += OnAccountChanged;
                host.PidMonitor.Playback.RecordedPlaybackChanged += OnTestModeChanged;
                host.PidMonitor.RegisterPIDReader(this);
            }
        }

        /// <summary>
        /// Safe to call before Attach: the null-conditional call and the subscribed flag skip
        /// everything when nothing was set up.
        /// </summary>
        public void Detach()
        {
            workingDocument?.StopCollecting();

            if (subscribed)
            {
                subscribed = false;

                host.PidMonitor.NewPIDResponseArrived -= OnDataReceived;
                host.PidMonitor.PIDFrameCompleted -= OnConfigurationChanged;
                host.ScanTool.ConnectionStatusChanged -= OnConnectionChanged;
                host.ScanTool.UnitSystemChanged -= OnUnitSystemChanged;
                host.VehicleManagement.ActiveVehicleChanged -= OnAccountChanged;
                host.PidMonitor.Playback.RecordedPlaybackChanged -= OnTestModeChanged;
                host.PidMonitor.UnRegisterPIDReader(this);
            }
        }

        /// <summary>
        /// Overwrites the button texts set in InitializeComponent with the resource strings; it can
        /// be called again to relocalize.
        /// </summary>
        public void ApplyResourceStrings()
        {
            saveButton.Text = WelmeBex.Resources.General.Strings.SaveText;
            openButton.Text = WelmeBex.Resources.General.Strings.OpenText;
            storeButton.Text = WelmeBex.Resources.General.Strings.StoreText;
            loadButton.Text = WelmeBex.Resources.General.Strings.LoadText;
            configureButton.Text = WelmeBex.Resources.General.Strings.ConfigureText;
            singleButton.Text = WelmeBex.Resources.General.Strings.SingleText;
            continuousButton.Text = WelmeBex.Resources.General.Strings.ContinuousText;
            stopButton.Text = WelmeBex.Resources.General.Strings.StopText;
            zoomButton.Text = WelmeBex.Resources.General.Strings.ZoomText;
            panButton.Text = WelmeBex.Resources.General.Strings.PanText;
            restoreButton.Text = WelmeBex.Resources.General.Strings.RestoreText;
        }

        public void Receive(WelmeBex.OBD2.Applications.ColorTheme message)
        {
            WelmeBex.OBD2.Applications.Themer.RecurseControlColorTheme(this, message);
        }

        /// <summary>
        /// The three advanced options are granted or withdrawn together, from the license's
        /// AdvancedGraphing flag.
        /// </summary>
        private void ApplySettings()
        {
            DisplaySettings.AllowCursors = SyncClient.IsValid.Current.AdvancedGraphing;
            DisplaySettings.AllowCombiningYAxes = SyncClient.IsValid.Current.AdvancedGraphing;
            DisplaySettings.AllowManualYAxisScaling = SyncClient.IsValid.Current.AdvancedGraphing;
        }

        private void DisplayErrorMessage(Exception e)
        {
            if (host != null)
            {
                host.ErrorNotifier.DisplayError(e);
            }
        }

        /// <summary>
        /// The switch has no default, so any other CollectionType value leaves the buttons
        /// unchanged while the storage buttons are still refreshed.
        /// </summary>
        private void UpdateCaptureButtons()
        {
            switch (workingDocument.CollectionType)
            {
                case CollectionType.None:
                    // Capture needs a source: either a connected scan tool or active playback.
                    singleButton.Enabled = (host.ScanTool.Connected || host.PidMonitor.Playback.IsPlaybackActive);
                    continuousButton.Enabled = singleButton.Enabled;
                    stopButton.Enabled = false;
                    configureButton.Enabled = true;
                    saveButton.Enabled = workingDocument.ContainsData;
                    openButton.Enabled = true;
                    // View tools follow the save button, so zoom, restore and pan are available
                    // only when there is data to look at.
                    zoomButton.Enabled = saveButton.Enabled;
                    restoreButton.Enabled = saveButton.Enabled;
                    panButton.Enabled = saveButton.Enabled;
                    break;
                case CollectionType.Single:
                case CollectionType.Continuous:
                    singleButton.Enabled = false;
                    continuousButton.Enabled = false;
                    stopButton.Enabled = true;
                    configureButton.Enabled = false;
                    saveButton.Enabled = false;
                    openButton.Enabled = false;
                    zoomButton.Enabled = false;
                    panButton.Enabled = false;
                    restoreButton.Enabled = false;

                    // Starting a capture switches the view back to the working collection and
                    // drops any loaded collection, so the live data replaces it on screen.
                    useDefaultDocument = true;
                    loadedDocument = null;
                    break;
            }

            UpdateStorageButtons();
            toolStrip.Refresh();
        }

        /// <summary>
        /// Builds a new plotter on each call instead of reusing the old one, because the pane count
        /// comes from the constructor; the zoom and pan buttons are unchecked to match the fresh
        /// plotter.
        /// </summary>
        private void DisplayData(GraphCollection workbook)
        {
            var graphCount = workbook.NumberOfGraphs;

            toolStripContainer.ContentPanel.Controls.Clear();

            graphView = new Plotter(graphCount);
            graphView.Initialize(host.ErrorNotifier);
            graphView.Margin = new Padding(0);
            graphView.BackColor = toolStripContainer.ContentPanel.BackColor;
            toolStripContainer.ContentPanel.Controls.Add(graphView);
            graphView.Dock = DockStyle.Fill;
            graphView.GraphSettings.Apply(displaySettings);
            graphView.XAxisScaleMax = workbook.Configuration.TimeWindow;

            zoomButton.Checked = false;
            panButton.Checked = false;

            graphView.BeginUpdate();
            try
            {
                // Only enabled items with at least one sample are plotted, each into the pane
                // given by its graph number.
                foreach (KeyValuePair<GraphItem, GraphData> pair in workbook.GetPlottedData())
                {
                    var series = pair.Value;
                    var curve = pair.Key;
                    if ((curve.Enabled) && (series.Count > 0))
                    {
                        graphView.PlotData(series, (int)curve.GraphNumber);
                    }
                }
            }
            finally
            {
                graphView.EndUpdate();
                // Cleared in finally, so a failed plot still counts as a replot and is not retried
                // by PrepareCapture.
                workbook.RequiresReplot = false;
            }
        }

        private void ApplyPanMode()
        {
            graphView.PanToolEnabled = panButton.Checked;
        }

        private void ApplyZoomMode()
        {
            graphView.ZoomToolEnabled = zoomButton.Checked;
        }

        /// <summary>
        /// Example: opening a file passes loadedDocument, which is a different object from
        /// workingDocument, so useDefaultDocument becomes false and the store button turns off.
        /// </summary>
        private void ShowWorkbook(GraphCollection workbook)
        {
            DisplayData(workbook);

            saveButton.Enabled = workbook.ContainsData;
            zoomButton.Enabled = saveButton.Enabled;
            restoreButton.Enabled = saveButton.Enabled;
            panButton.Enabled = saveButton.Enabled;

            useDefaultDocument = (workbook == workingDocument);

            UpdateStorageButtons();
        }

        /// <summary>
        /// Returns false only when no vehicle is active; serialization or storage errors propagate
        /// to the caller. The body contains no await, so it runs to completion before the task is
        /// returned.
        /// </summary>
        private async Task<bool> StoreToCloudAsync(GraphCollection workbook, string name)
        {
            var batch = host.VehicleManagement.ActiveVehicle;
            if (batch == null)
            {
                return false;
            }

            using (var stream = new MemoryStream())
            {
                workbook.WriteGraphCollection(stream);
                VehicleDatabase.StoreData(batch, VehicleDatabaseCategory.Graph, name, stream);
            }
            return true;
        }

        /// <summary>
        /// Storing needs an active vehicle, the working collection on screen with data, and no
        /// capture running; loading needs only an active vehicle and no capture.
        /// </summary>
        private void UpdateStorageButtons()
        {
            bool hasBatch = host.VehicleManagement.ActiveVehicle != null;
            bool isIdle = (workingDocument == null) || (workingDocument.CollectionType == CollectionType.None);

            storeButton.Enabled = hasBatch && useDefaultDocument && (workingDocument != null) && workingDocument.ContainsData && isIdle;
            loadButton.Enabled = hasBatch && isIdle;
        }

        /// <summary>
        /// Returns the VIN read from a connected scan tool, otherwise the VIN of the running
        /// playback, otherwise null.
        /// </summary>
        private string GetActiveSelection()
        {
            string selection = null;
            if (host.ScanTool.Connected)
            {
                selection = host.ScanTool.ReadVINNumber();
            }
            else if (host.PidMonitor.Playback.IsPlaybackActive)
            {
                selection = pendingSelection;
            }
            return selection;
        }

        /// <summary>
        /// Must run before StartCollecting. It brings the configuration in line with the scan tool,
        /// and it rebuilds the plotter when another collection is shown, the pane count changed, or
        /// a unit change requested a replot.
        /// </summary>
        private void PrepareCapture()
        {
            if (workingDocument.ConfigurationOutOfSync)
            {
                workingDocument.SynchronizeConfiguration(host.ScanTool);
            }

            if ((ActiveWorkbook != workingDocument) ||
                (graphView.NumberOfGraphPanes != workingDocument.NumberOfGraphs) ||
                (workingDocument.RequiresReplot))
            {
                DisplayData(workingDocument);
            }

            graphView.XAxisScaleMax = workingDocument.Configuration.TimeWindow;
            // Zoom and pan are switched off for the capture, and their buttons are unchecked so
            // they match the plotter.
            graphView.ZoomToolEnabled = false;
            graphView.PanToolEnabled = false;
            zoomButton.Checked = false;
            panButton.Checked = false;
        }

        /// <summary>
        /// Reloads the saved curve set into the working collection; an empty working collection
        /// that is on screen is redrawn on the UI thread so the new layout shows at once.
        /// </summary>
        private void ReloadCurveSet()
        {
            var path = CurveSetPath;
            if (File.Exists(path))
            {
                var curves = GraphItemExtensions.PrepareGraphNumbers(GraphConfiguration.Load(path));
                if (curves != null)
                {
                    workingDocument.UpdateConfiguration(curves, host.ScanTool);
                    if ((ActiveWorkbook == workingDocument) && (!workingDocument.ContainsData))
                    {
                        TaskRunner.RunOnUiThread(ShowDefaultWorkbook);
                    }
                }
            }
        }

        /// <summary>
        /// Connection events are marshalled to the UI thread before buttons are touched. Losing the
        /// connection also ends any running capture.
        /// </summary>
        private void OnConnectionChanged(object sender, ConnectionStatusChangedEventArgs e)
        {
            TaskRunner.RunOnUiThread(() =>
            {
                try
                {
                    continuousButton.Enabled = e.Connected;
                    singleButton.Enabled = e.Connected;
                    if (!e.Connected)
                    {
                        workingDocument.StopCollecting();
                    }
                }
                catch (Exception ex)
                {
                    DisplayErrorMessage(ex);
                }
            });
        }

        /// <summary>
        /// Only marks the collection; the plotter is rebuilt on the next PrepareCapture, so samples
        /// already shown keep their old units until then.
        /// </summary>
        private void OnUnitSystemChanged(object sender, UnitSystemChangedEventArgs e)
        {
            try
            {
                workingDocument.RequiresReplot = true;
            }
            catch (Exception ex)
            {
                DisplayErrorMessage(ex);
            }
        }

        private void OnDataReceived(object sender, PIDResponseEventArgs e)
        {
            try
            {
                // As on the graphs page: a sample goes to the series of the item that graphs its
                // PID, converted to the collection's unit system; the view takes the series when
                // the PID frame completes.
                var response = e.PIDResponse as WelmeBex.OBD2.PIDResponse;
                if ((workingDocument.IsCollecting) && (response != null))
                {
                    GraphItem curve;
                    var series = workingDocument.GetGraphData(response.PID, response.Time, out curve);
                    if (series != null)
                    {
                        // The label is set on the first sample of a series and kept afterwards.
                        if (series.YPlotLabel == null)
                        {
                            series.YPlotLabel = new WelmeBex.Plotting.PlotLabel(response.PID.GetDescription(), response.Units.GetName(workingDocument.UnitSystem));
                        }
                        series.Add(response.Time, (float)response.GetValue(workingDocument.UnitSystem));
                        workingDocument.AddGraphData(series);
                    }
                }
            }
            catch (Exception ex)
            {
                DisplayErrorMessage(ex);
            }
        }

        /// <summary>
        /// When a PID frame completes during a capture that already has data, the enabled series
        /// are plotted on the UI thread.
        /// </summary>
        private async void OnConfigurationChanged(object sender, PIDFrameCompletedEventArgs e)
        {
            try
            {
                if ((workingDocument.IsCollecting) && (workingDocument.ContainsData))
                {
                    await TaskRunner.RunOnUiThread(AddEnabledCurves);
                }
            }
            catch (Exception ex)
            {
                DisplayErrorMessage(ex);
            }
        }

        private void OnAccountChanged(object sender, EventArgs e)
        {
            TaskRunner.RunOnUiThread(RefreshStorageButtons);
        }

        private void OnDefaultsChanged(object sender, EventArgs e)
        {
            try
            {
                ReloadCurveSet();
            }
            catch (Exception ex)
            {
                DisplayErrorMessage(ex);
            }
        }

        /// <summary>
        /// When playback stops, collection ends only if there is also no live connection to keep
        /// feeding it.
        /// </summary>
        private void OnTestModeChanged(object sender, RecordedDataPlayBackEventArgs e)
        {
            TaskRunner.RunOnUiThread(() =>
            {
                try
                {
                    if ((!e.PlaybackRunning) && (!host.ScanTool.Connected))
                    {
                        workingDocument.StopCollecting();
                    }

                    if (e.PlaybackRunning)
                    {
                        // The recorded VIN is kept for GetActiveSelection while playback runs and
                        // cleared when it stops.
                        pendingSelection = e.RecordedData.VIN;
                    }
                    else
                    {
                        pendingSelection = null;
                    }

                    UpdateCaptureButtons();
                }
                catch (Exception ex)
                {
                    DisplayErrorMessage(ex);
                }
            });
        }

        /// <summary>
        /// Saves whichever collection is on screen, so an opened file can be written again under
        /// another name.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                var workbook = ActiveWorkbook;
                if (workbook != null)
                {
                    using (var dialog = new SaveFileDialog())
                    {
                        if (string.IsNullOrEmpty(lastDirectory))
                        {
                            lastDirectory = GraphStorageFolder;
                        }
                        dialog.InitialDirectory = lastDirectory;
                        dialog.DefaultExt = GroupExtension;
                        dialog.Filter = string.Format((string)StringDecoder.DecodeAt72902Len50(), GroupExtension);
                        // Both dialogs start in the remembered folder, falling back to the graph
                        // storage folder under My Documents.
                        dialog.FileName = (string)StringDecoder.DecodeAt71056Len12();

                        if (dialog.ShowDialog(this) == DialogResult.OK)
                        {
                            workbook.WriteGraphCollection(dialog.FileName);

                            lastDirectory = Path.GetDirectoryName(dialog.FileName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DisplayErrorMessage(ex);
            }
        }

        private void OpenButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (var dialog = new OpenFileDialog())
                {
                    dialog.DefaultExt = GroupExtension;
                    dialog.Filter = string.Format((string)StringDecoder.DecodeAt72902Len50(), GroupExtension);
                    if (string.IsNullOrEmpty(lastDirectory))
                    {
                        lastDirectory = GraphStorageFolder;
                    }
                    dialog.InitialDirectory = lastDirectory;

                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // The opened collection is kept in loadedDocument and shown; the working
                        // collection and any capture state are not changed.
                        loadedDocument = GraphCollection.ReadGraphCollection(dialog.FileName);

                        ShowWorkbook(loadedDocument);
                        lastDirectory = Path.GetDirectoryName(dialog.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                DisplayErrorMessage(ex);
            }
        }

        /// <summary>
        /// The single and continuous handlers differ only in the collection type; both pass the
        /// scan tool's unit system and the active VIN or null.
        /// </summary>
        private void SingleButton_Click(object sender, EventArgs e)
        {
            try
            {
                PrepareCapture();
                workingDocument.StartCollecting(CollectionType.Single, host.ScanTool.UnitSystem, GetActiveSelection());
            }
            catch (Exception ex)
            {
                DisplayErrorMessage(ex);
            }
        }

        private void ContinuousButton_Click(object sender, EventArgs e)
        {
            try
            {
                PrepareCapture();
                workingDocument.StartCollecting(CollectionType.Continuous, host.ScanTool.UnitSystem, GetActiveSelection());
            }
            catch (Exception ex)
            {
                DisplayErrorMessage(ex);
            }
        }

        private void StopButton_Click(object sender, EventArgs e)
        {
            try
            {
                workingDocument.StopCollecting();
            }
            catch (Exception ex)
            {
                DisplayErrorMessage(ex);
            }
        }

        /// <summary>
        /// The dialog edits clones of the configuration and the settings, so cancelling leaves both
        /// untouched.
        /// </summary>
        private async void ConfigureButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (var form = new WelmeBex.PopupDialogForm())
                {
                    var settingsControl = new GraphConfigurationDisplay();
                    settingsControl.SetControlData(host, workingDocument.Configuration.Clone(), displaySettings.Clone());
                    form.SetUserControl(settingsControl);

                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        workingDocument.UpdateConfiguration(settingsControl.GetTimeWindow(), host.ScanTool);

                        var settings = settingsControl.GetSettings();
                        var workbook = ActiveWorkbook;
                        bool replot = false;

                        if (workbook != null)
                        {
                            // A change to any of these three layout flags needs a new plotter;
                            // other settings are applied to the existing one.
                            if ((displaySettings.IndependentYAxes != settings.IndependentYAxes) ||
                                (displaySettings.DisplayYAxisLabels != settings.DisplayYAxisLabels) ||
                                (displaySettings.DisplayDataValues != settings.DisplayDataValues))
                            {
                                replot = true;
                            }

                            // An empty working collection on screen is also redrawn, so a changed
                            // curve layout shows before any data arrives.
                            if ((workbook == workingDocument) && (!workingDocument.ContainsData))
                            {
                                replot = true;
                            }
                        }

                        displaySettings.Apply(settings);

                        if (replot)
                        {
                            ShowWorkbook(workbook);
                        }
                        else
                        {
                            graphView.GraphSettings.Apply(displaySettings);
                        }

                        // Both settings files are written on a worker thread; a write failure
                        // reaches the catch below through the await.
                        await Task.Run(() => SaveSettings());
                    }
                }
            }
            catch (Exception ex)
            {
                DisplayErrorMessage(ex);
            }
        }

        /// <summary>
        /// CheckOnClick has already toggled Checked when Click runs, so the handler reads the new
        /// state. Zoom and pan are exclusive, and turning one on turns the other off.
        /// </summary>
        private void ZoomButton_Click(object sender, EventArgs e)
        {
            try
            {
                ApplyZoomMode();
                if (zoomButton.Checked)
                {
                    panButton.Checked = false;
                    ApplyPanMode();
                }
            }
            catch (Exception ex)
            {
                DisplayErrorMessage(ex);
            }
        }

        private void PanButton_Click(object sender, EventArgs e)
        {
            try
            {
                ApplyPanMode();
                if (panButton.Checked)
                {
                    zoomButton.Checked = false;
                    ApplyZoomMode();
                }
            }
            catch (Exception ex)
            {
                DisplayErrorMessage(ex);
            }
        }

        /// <summary>
        /// Returns the plotter to its full view and leaves neither tool active.
        /// </summary>
        private void RestoreButton_Click(object sender, EventArgs e)
        {
            try
            {
                graphView.RestoreView();
                zoomButton.Checked = false;
                panButton.Checked = false;

                ApplyZoomMode();
                ApplyPanMode();
            }
            catch (Exception ex)
            {
                DisplayErrorMessage(ex);
            }
        }

        /// <summary>
        /// Stores the working collection, not a loaded one; the store button is enabled only when
        /// the working collection is on screen.
        /// </summary>
        private async void StoreButton_Click(object sender, EventArgs e)
        {
            try
            {
                host.ErrorNotifier.ClearError();
                var workbook = workingDocument;
                if (workbook != null)
                {
                    using (var form = new WelmeBex.PopupDialogForm())
                    {
                        var nameControl = new NameEntry();
                        nameControl.NameText = (string)StringDecoder.DecodeDefaultStoreName();
                        form.SetUserControl(nameControl);

                        if (form.ShowDialog(this) == DialogResult.OK)
                        {
                            var name = nameControl.NameText;
                            // The stored name is the entered text combined with the group
                            // extension. The failure message shows only when no vehicle is active,
                            // and exceptions go to the error display instead.
                            if (await StoreToCloudAsync(workbook, string.Format((string)StringDecoder.DecodeStoreNameTemplate(), name, GroupExtension)))
                            {
                                MessageBox.Show(this, WelmeBex.Resources.General.Strings.StoreDataSuccessText, WelmeBex.Resources.General.Strings.StoreDataCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show(this, WelmeBex.Resources.General.Strings.StoreDataFailedText, WelmeBex.Resources.General.Strings.StoreDataCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DisplayErrorMessage(ex);
            }
        }

        private async void LoadButton_Click(object sender, EventArgs e)
        {
            try
            {
                host.ErrorNotifier.ClearError();
                var batch = host.VehicleManagement.ActiveVehicle;

                if (batch != null)
                {
                    // Lists the graph entries stored for the active vehicle and lets the user pick
                    // one in the selector.
                    var items = VehicleDatabase.ListData(batch, VehicleDatabaseCategory.Graph);

                    using (var form = new WelmeBex.PopupDialogForm())
                    {
                        var browser = new StoredVehicleDataItemSelector();
                        browser.Initialize(host.ErrorNotifier, batch, items, ImageResources.Bitmap078);
                        form.SetUserControl(browser);

                        if (form.ShowDialog(this) == DialogResult.OK)
                        {
                            using (var stream = VehicleDatabase.RetrieveData(browser.SelectedItem))
                            {
                                // A stream that cannot be read is skipped silently, with no
                                // message and no change to the view.
                                if (stream.CanRead)
                                {
                                    loadedDocument = GraphCollection.ReadGraphCollection(stream);
                                    ShowWorkbook(loadedDocument);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DisplayErrorMessage(ex);
            }
        }

        /// <summary>
        /// The PID-set notification is raised first so the monitor reads RequiredPIDs for the new
        /// collection state, and the UI refresh follows on the UI thread.
        /// </summary>
        private async void OnCollectionTypeChanged(object sender, EventArgs e)
        {
            try
            {
                RaiseDataChanged(EventArgs.Empty);
                await TaskRunner.RunOnUiThread(RefreshAfterModeChange);
            }
            catch (Exception ex)
            {
                DisplayErrorMessage(ex);
            }
        }

        /// <summary>
        /// Needs workingDocument, so Attach must have been called before the control is first
        /// shown; otherwise the failure is caught here.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);

                DisplayData(workingDocument);
            }
            catch (Exception ex)
            {
                DisplayErrorMessage(ex);
            }
        }

        /// <summary>
        /// Null while idle, so no PIDs are requested outside a capture; during a capture it returns
        /// the PIDs of the working configuration.
        /// </summary>
        public PID[] RequiredPIDs
        {
            get
            {
                if (workingDocument.CollectionType == CollectionType.None)
                {
                    return null;
                }
                return workingDocument.Configuration.GetRequiredPIDs();
            }
        }

        public event EventHandler RequiredPIDsChanged;

        protected void RaiseDataChanged(EventArgs e)
        {
            // Copying the delegate to a local keeps a concurrent unsubscribe from leaving a null
            // handler between the check and the call.
            var handler = RequiredPIDsChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tool strip in display order: file buttons, storage buttons, configure,
        /// capture buttons, then the view tools. Zoom and pan use CheckOnClick so they act as
        /// toggles.
        /// </summary>
        private void InitializeComponent()
        {
            toolStripContainer = new ToolStripContainer();
            toolStrip = new ToolStrip();
            saveButton = new ToolStripButton();
            openButton = new ToolStripButton();
            fileSeparator = new ToolStripSeparator();
            storeButton = new ToolStripButton();
            loadButton = new ToolStripButton();
            loadSeparator = new ToolStripSeparator();
            configureButton = new ToolStripButton();
            configureSeparator = new ToolStripSeparator();
            singleButton = new ToolStripButton();
            continuousButton = new ToolStripButton();
            stopButton = new ToolStripButton();
            stopSeparator = new ToolStripSeparator();
            zoomButton = new ToolStripButton();
            panButton = new ToolStripButton();
            restoreButton = new ToolStripButton();
            toolStripContainer.TopToolStripPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer.ContentPanel
            // 
            toolStripContainer.ContentPanel.Size = new System.Drawing.Size(909, 397);
            toolStripContainer.Dock = DockStyle.Fill;
            toolStripContainer.Location = new System.Drawing.Point(0, 0);
            toolStripContainer.Name = (string)StringDecoder.DecodeText069();
            toolStripContainer.Size = new System.Drawing.Size(909, 436);
            toolStripContainer.TabIndex = 0;
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            toolStripContainer.TopToolStripPanel.Controls.Add(toolStrip);
            // 
            // toolStrip
            // 
            toolStrip.Dock = DockStyle.None;
            toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            toolStrip.Items.AddRange(new ToolStripItem[] {
            saveButton,
            openButton,
            fileSeparator,
            storeButton,
            loadButton,
            loadSeparator,
            configureButton,
            configureSeparator,
            singleButton,
            continuousButton,
            stopButton,
            stopSeparator,
            zoomButton,
            panButton,
            restoreButton});
            toolStrip.Location = new System.Drawing.Point(0, 0);
            toolStrip.Name = (string)StringDecoder.DecodeText071();
            toolStrip.Size = new System.Drawing.Size(909, 39);
            toolStrip.Stretch = true;
            toolStrip.TabIndex = 0;
            // 
            // saveButton
            // 
            saveButton.Image = ImageResources.Bitmap152;
            saveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            saveButton.Name = (string)StringDecoder.DecodeSaveButtonName();
            saveButton.Size = new System.Drawing.Size(67, 36);
            saveButton.Text = (string)StringDecoder.DecodeText259();
            saveButton.Click += SaveButton_Click;
            // 
            // openButton
            // 
            openButton.Image = ImageResources.Bitmap113;
            openButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            openButton.Name = (string)StringDecoder.DecodeOpenButtonName();
            openButton.Size = new System.Drawing.Size(72, 36);
            openButton.Text = (string)StringDecoder.DecodeText261();
            openButton.Click += OpenButton_Click;
            // 
            // fileSeparator
            // 
            fileSeparator.Name = (string)StringDecoder.DecodeText076();
            fileSeparator.Size = new System.Drawing.Size(6, 39);
            // 
            // storeButton
            // 
            storeButton.Image = ImageResources.Bitmap165;
            storeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            storeButton.Name = (string)StringDecoder.DecodeStoreButtonName();
            storeButton.Size = new System.Drawing.Size(70, 36);
            storeButton.Text = (string)StringDecoder.DecodeStoreButtonText();
            storeButton.Click += StoreButton_Click;
            // 
            // loadButton
            // 
            loadButton.Image = ImageResources.Bitmap092;
            loadButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            loadButton.Name = (string)StringDecoder.DecodeLoadButtonName();
            loadButton.Size = new System.Drawing.Size(69, 36);
            loadButton.Text = (string)StringDecoder.DecodeLoadButtonText();
            loadButton.Click += LoadButton_Click;
            // 
            // loadSeparator
            // 
            loadSeparator.Name = (string)StringDecoder.DecodeText079();
            loadSeparator.Size = new System.Drawing.Size(6, 39);
            // 
            // configureButton
            // 
            configureButton.Image = ImageResources.Bitmap077;
            configureButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            configureButton.Name = (string)StringDecoder.DecodeAt69408Len40();
            configureButton.Size = new System.Drawing.Size(96, 36);
            configureButton.Text = (string)StringDecoder.DecodeConfigureButtonText();
            configureButton.Click += ConfigureButton_Click;
            // 
            // configureSeparator
            // 
            configureSeparator.Name = (string)StringDecoder.DecodeConfigureSeparatorName();
            configureSeparator.Size = new System.Drawing.Size(6, 39);
            // 
            // singleButton
            // 
            singleButton.Image = ImageResources.Bitmap019;
            singleButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            singleButton.Name = (string)StringDecoder.DecodeAt68576Len38();
            singleButton.Size = new System.Drawing.Size(75, 36);
            singleButton.Text = (string)StringDecoder.DecodeAt13910Len12();
            singleButton.Click += SingleButton_Click;
            // 
            // continuousButton
            // 
            continuousButton.Image = ImageResources.Bitmap018;
            continuousButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            continuousButton.Name = (string)StringDecoder.DecodeAt67598Len46();
            continuousButton.Size = new System.Drawing.Size(105, 36);
            continuousButton.Text = (string)StringDecoder.DecodeContinuousButtonText();
            continuousButton.Click += ContinuousButton_Click;
            // 
            // stopButton
            // 
            stopButton.Image = ImageResources.Bitmap164;
            stopButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            stopButton.Name = (string)StringDecoder.DecodeAt79360Len40();
            stopButton.Size = new System.Drawing.Size(67, 36);
            stopButton.Text = (string)StringDecoder.DecodeStopButtonText();
            stopButton.Click += StopButton_Click;
            // 
            // stopSeparator
            // 
            stopSeparator.Name = (string)StringDecoder.DecodeStopSeparatorName();
            stopSeparator.Size = new System.Drawing.Size(6, 39);
            // 
            // zoomButton
            // 
            zoomButton.CheckOnClick = true;
            zoomButton.Image = ImageResources.Bitmap182;
            zoomButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            zoomButton.Name = (string)StringDecoder.DecodeAt74534Len28();
            zoomButton.Size = new System.Drawing.Size(75, 36);
            zoomButton.Text = (string)StringDecoder.DecodeAt23376Len8();
            zoomButton.Click += ZoomButton_Click;
            // 
            // panButton
            // 
            panButton.CheckOnClick = true;
            panButton.Image = ImageResources.Bitmap116;
            panButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            panButton.Name = (string)StringDecoder.DecodeAt83538Len18();
            panButton.Size = new System.Drawing.Size(63, 36);
            panButton.Text = (string)StringDecoder.DecodeAt776Len6();
            panButton.Click += PanButton_Click;
            // 
            // restoreButton
            // 
            restoreButton.Image = ImageResources.Bitmap147;
            restoreButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            restoreButton.Name = (string)StringDecoder.DecodeAt64278Len34();
            restoreButton.Size = new System.Drawing.Size(82, 36);
            restoreButton.Text = (string)StringDecoder.DecodeAt35338Len14();
            restoreButton.Click += RestoreButton_Click;
            // 
            // GraphControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(toolStripContainer);
            this.Name = (string)StringDecoder.DecodeAt45752Len24();
            this.Size = new System.Drawing.Size(909, 436);
            toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            toolStripContainer.TopToolStripPanel.PerformLayout();
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            this.ResumeLayout(false);
        }

        private void OnLicenseChanged(object sender, EventArgs e)
        {
            TaskRunner.RunOnUiThread(ApplySettings);
        }

        /// <summary>
        /// Wrapped in its own try because it runs from a UI-thread queue, where exceptions would
        /// not reach the caller's catch.
        /// </summary>
        private void ShowDefaultWorkbook()
        {
            try
            {
                ShowWorkbook(workingDocument);
            }
            catch (Exception ex)
            {
                DisplayErrorMessage(ex);
            }
        }

        /// <summary>
        /// Plots into the existing plotter without clearing it or rebuilding panes; unlike
        /// DisplayData it does not skip empty series.
        /// </summary>
        private void AddEnabledCurves()
        {
            foreach (KeyValuePair<GraphItem, GraphData> pair in workingDocument.GetPlottedData())
            {
                var curve = pair.Key;
                var series = pair.Value as GraphData;
                if ((curve.Enabled) && (series != null))
                {
                    graphView.PlotData(series, (int)curve.GraphNumber);
                }
            }
        }

        private void RefreshStorageButtons()
        {
            try
            {
                UpdateStorageButtons();
            }
            catch (Exception ex)
            {
                DisplayErrorMessage(ex);
            }
        }

        /// <summary>
        /// Writes the working curve set and the display settings to the application data folder,
        /// where Attach reads them on the next start.
        /// </summary>
        private void SaveSettings()
        {
            workingDocument.Configuration.Save(CurveSetPath);
            displaySettings.Save(DisplaySettingsPath);
        }

        /// <summary>
        /// Once collection has stopped, the plot is refreshed so the final data is drawn.
        /// </summary>
        private void RefreshAfterModeChange()
        {
            UpdateCaptureButtons();
            if (workingDocument.CollectionType == CollectionType.None)
            {
                graphView.RefreshPlot();
            }
        }
    }
}
