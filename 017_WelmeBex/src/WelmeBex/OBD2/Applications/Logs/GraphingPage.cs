/*
 * Collects live PID readings and fuel rate and efficiency calculations into a run-time
 * GraphCollection and plots them. It also lets the user view a collection opened from a file or
 * from the active vehicle's database instead. Initialize must run first: it subscribes to scan
 * tool, PID monitor, fuel calculator, playback and vehicle events, restores the stored
 * configuration and settings, and registers the page as a PID reader. m_Config always receives
 * incoming data, while m_LoadedConfig and m_ApplyRunTimeConfig decide which collection
 * ActiveGraphCollection returns for saving and configuring. UpdateCollectionType and
 * UpdateDatabaseStatus recompute the toolbar whenever collection, connection, playback or vehicle
 * state changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WelmeBex.Common;
using WelmeBex.Interfaces.OBD2;
using WelmeBex.Interfaces.Plotting;
using WelmeBex.Utilities;
using WelmeBex.Utilities.VehicleManagement;
using WelmeBex.Interfaces;
using CollectionType = WelmeBex.Graphing.CollectionType;

namespace WelmeBex.OBD2.Applications.Logs
{
    using WelmeBex.OBD2.Applications.Properties;
    /// <summary>
    /// Page which collects PID and fuel data and allows the user to graph it
    /// </summary>
    public partial class GraphingPage : UserControl, IReadPIDs, ISupportColorThemes
    {
        #region Properties

        /// <summary>
        /// The Name used for the Graph configuration
        /// </summary>
        private const string DefaultConfigurationName = "graph";

        /// <summary>
        /// File used for default configuration
        /// </summary>
        private string GraphConfigurationFile
        {
            get
            {
                // The path is rebuilt on every read from the application data directory and the
                // format resource filled with the constant name. Initialize reads the
                // configuration from the same path that OnConfigure later writes it back to.
                return System.IO.Path.Combine(m_Context.ApplicationDataDirectory, 
                    string.Format(Resources.GraphConfigurationFileFormat, DefaultConfigurationName));
            }
        }

        /// <summary>
        /// Graph settings file for storing app settings
        /// </summary>
        private string GraphSettingsFile
        {
            get 
            {
                // The file name comes from the format resource filled with
                // GraphSettings.FileExtension. Initialize loads it only if it exists, and
                // OnConfigure rewrites it after each accepted configuration dialog.
                return System.IO.Path.Combine(m_Context.ApplicationDataDirectory, 
                    string.Format(Resources.GraphSettingsFileFormat,
                    GraphSettings.FileExtension));
            }
        }

        /// <summary>
        /// Directory to which saved graph files should be stored
        /// </summary>
        private string GraphsDirectory
        {
            get
            {
                // The directory sits under the user's documents path and is passed to both the
                // save and open dialogs as their starting folder.
                string filter = 
                    System.IO.Path.Combine(m_Context.MyDocumentsPath, Resources.GraphFilesDirectory);
                // CreateDirectory runs every time the property is read, just before the path is
                // handed to a dialog.
                FileUtility.CreateDirectory(filter);
                return filter;
            }
        }

        /// <summary>
        /// The <see cref="GraphCollection"/> which is currently active in this app
        /// </summary>
        private GraphCollection ActiveGraphCollection
        {
            get
            {
                // Returns the run-time collection while it is flagged active or when nothing has
                // been loaded, and otherwise the loaded one. Example: after OnOpen sets
                // m_LoadedConfig, UpdateConfiguration clears the flag because the loaded object is
                // not m_Config, so Save writes the loaded data. Starting a collection sets the
                // flag again and drops m_LoadedConfig, so m_Config is returned from then on.
                if (m_ApplyRunTimeConfig || m_LoadedConfig == null)
                {
                    return m_Config;
                }
                return m_LoadedConfig;
            }
        }
        #endregion

        #region Data Members

        /// <summary>
        /// The <see cref="IContext"/> used by this object
        /// </summary>
        private IContext m_Context = null;

        /// <summary>
        /// The <see cref="Plotter"/> user interface object used to display plots
        /// </summary>
        private Plotter m_Plotter = null;

        /// <summary>
        /// The <see cref="GraphCollection"/> used for collecting data
        /// </summary>
        private GraphCollection m_Config = null;

        /// <summary>
        /// The <see cref="GraphCollection"/> loaded from a file or the vehicle database
        /// </summary>
        private GraphCollection m_LoadedConfig = null;

        /// <summary>
        /// Flag which determines if the run time config is active
        /// </summary>
        private bool m_ApplyRunTimeConfig = false;

        /// <summary>
        /// Holds the VIN of the recorded data while playback runs; OnRecordedPlaybackChanged sets
        /// and clears it. GetVIN falls back to it when the scan tool is not connected.
        /// </summary>
        private string m_RDVIN = null;

        /// <summary>
        /// The <see cref="GraphSettings"/> of this app
        /// </summary>
        private GraphSettings m_Settings = new GraphSettings();

        /// <summary>
        /// The <see cref="EventHandler"/> which is triggered when the required PIDs property value changes
        /// </summary>
        private EventHandler m_RequiredPIDsChanged;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Toolbar controls are created in InitializeComponent, where each button's Click is wired
        /// to its On handler. Their Enabled states are driven by UpdateCollectionType,
        /// UpdateConfiguration and UpdateDatabaseStatus.
        /// </summary>
        private ToolStripContainer m_ToolStripContainer;
        private ToolStrip m_ToolStrip;
        private ToolStripButton m_SaveButton;
        private ToolStripButton m_OpenButton;
        private ToolStripSeparator m_ToolStripSeparator1;
        private ToolStripButton m_CollectSingleButton;
        private ToolStripButton m_CollectContinuousButton;
        private ToolStripButton m_StopCollectingButton;
        private ToolStripButton m_ConfigureGraphsButton;
        private ToolStripSeparator m_ToolStripSeparator2;
        private ToolStripSeparator m_ToolStripSeparator4;
        private ToolStripButton m_ZoomToolButton;
        private ToolStripButton m_RestoreViewButton;
        private ToolStripButton m_PanToolButton;
        private ToolStripButton m_DataBaseStore;
        private ToolStripButton m_DataBaseLoad;
        private ToolStripSeparator m_ToolStripSeparator3;
        #endregion

        #region Construction

        /// <summary>
        /// Creates the graphing page
        /// </summary>
        public GraphingPage()
        {
            // Only builds the toolbar. Initialize must still supply the context, because every
            // handler reads m_Context and m_Config.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes the page with the specified context
        /// </summary>
        /// <param name="context">The <see cref="IContext"/> used by this page</param>
        public void Initialize(IContext context)
        {
            // The context is stored first because the file path properties and every handler read
            // from it.
            m_Context = context;
            // Forces the window handle to exist now, before the subscriptions below can deliver
            // callbacks that are passed to ThreadHelper together with this control.
            CreateHandle();
            // Data events feed the PID and fuel handlers, which append samples. Connection,
            // vehicle and playback events only change toolbar state or stop collection.
            m_Context.PidMonitor.NewPIDResponseArrived += new EventHandler<PIDResponseEventArgs>(OnNewPIDResponseArrived);
            m_Context.FuelCalculator.NewFuelRateArrived += new EventHandler<WelmeBex.Utilities.Fuel.FuelRateEventArgs>(OnNewFuelRateArrived);
            m_Context.FuelCalculator.NewFuelEfficiencyArrived += new EventHandler<WelmeBex.Utilities.Fuel.FuelEfficiencyEventArgs>(OnNewFuelEfficiencyArrived);
            m_Context.ScanTool.ConnectionStatusChanged += new EventHandler<ConnectionStatusChangedEventArgs>(OnConnectionStatusChanged);
            m_Context.VehicleManagement.ActiveVehicleChanged += OnActiveVehicleChanged;
            m_Context.PidMonitor.Playback.RecordedPlaybackChanged += new EventHandler<RecordedDataPlayBackEventArgs>(OnRecordedPlaybackChanged);

            // Load the stored configuration
            GraphConfiguration configuration = null;
            // Any failure while reading the stored configuration is ignored and leaves
            // configuration null, so the default below is used.
            try
            {
                string configurationFile = GraphConfigurationFile;
                if (System.IO.File.Exists(configurationFile))
                {
                    configuration = GraphConfiguration.Load(configurationFile);
                }
            }
            catch
            {
            }

            // With no usable file, the default configuration graphs vehicle speed in red.
            if (configuration == null)
            {
                configuration = new GraphConfiguration();
                configuration.AddItem(new GraphItem(new PIDLoggableItem(PID.SAE.VehicleSpeed), Color.Red));
            }

            // The run-time collection is bound to the scan tool. Its CollectionStateChanged event
            // drives UpdateUI, which refreshes the buttons and raises RequiredPIDsChanged.
            m_Config = new GraphCollection(configuration, m_Context.ScanTool);
            m_Config.CollectionStateChanged += new EventHandler(UpdateUI);

            // Load the stored settings
            try
            {
                // A missing or unreadable settings file keeps the GraphSettings created with the
                // field, so default settings remain.
                if (System.IO.File.Exists(GraphSettingsFile))
                {
                    m_Settings = GraphSettings.Load(GraphSettingsFile);
                }
            }
            catch
            {
            }

            // The buttons are set for the idle state first. Registration comes last, so m_Config
            // already exists if RequiredPIDs is read.
            UpdateCollectionType();
            m_Context.PidMonitor.RegisterPIDReader(this);
        }

        /// <summary>
        /// Applies the specified color theme to the page
        /// </summary>
        /// <param name="theme">The theme to apply</param>
        public void SetColorMode(ColorTheme theme)
        {
            // Passes the page itself as the root control to Themer.
            Themer.RecurseControlColorTheme(this, theme);
        }
        #endregion

        #region Event Handling

        protected void OnRequiredPIDsChanged(EventArgs e)
        {
            // The delegate is copied to a local first, so a concurrent remove between the null
            // check and the call cannot leave the invoked value null.
            EventHandler handler = m_RequiredPIDsChanged;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// Event defining when RequiredPIDs have changed
        /// </summary>
        public event EventHandler RequiredPIDsChanged
        {
            add
            {
                // Lock-free add: combine the new handler with the current value and publish the
                // result only if the field still holds that value. If another thread changed the
                // field meanwhile, CompareExchange returns the newer value and the loop retries
                // with it.
                EventHandler current = m_RequiredPIDsChanged;
                EventHandler previous;
                do
                {
                    previous = current;
                    EventHandler combined = (EventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref m_RequiredPIDsChanged, combined, previous);
                }
                while (current != previous);
            }
            remove
            {
                // Uses the same retry loop for removal. Removing a handler that is not present
                // leaves the delegate unchanged, and removing the last handler yields null.
                EventHandler current = m_RequiredPIDsChanged;
                EventHandler previous;
                do
                {
                    previous = current;
                    EventHandler remaining = (EventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref m_RequiredPIDsChanged, remaining, previous);
                }
                while (current != previous);
            }
        }

        /// <summary>
        /// Disposes of the resources (other than memory) used by 
        /// the System.Windows.Forms.Control.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; 
        /// false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The component container is released only on explicit disposal, not when called with
            // disposing false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Event Handlers

        #region Event Error Handlers
        /// <summary>
        /// Displays the specified error
        /// </summary>
        /// <param name="e">The error to display</param>
        private void ShowException(Exception e)
        {
            // Every handler routes its exceptions here, so they appear in the shared status
            // display instead of escaping from event callbacks.
            m_Context.StatusDisplay.DisplayError(e);
        }
        #endregion

        #region Form Utilitity Functions
        /// <summary>
        /// Updates the user interface based on the current collection type
        /// </summary>
        private void UpdateCollectionType()
        {
            // Recomputes every button from the collection type. Example: with no connection but
            // playback active and nothing collected yet, both collect buttons are enabled. Save,
            // Zoom, Pan and Restore stay disabled because ContainsData is false.
            switch (m_Config.CollectionType)
            {
                case CollectionType.None:
                    // Collection can start from either a live connection or recorded playback.
                    m_CollectSingleButton.Enabled = m_Context.ScanTool.Connected || m_Context.PidMonitor.Playback.IsPlaybackActive; 
                    m_CollectContinuousButton.Enabled = m_CollectSingleButton.Enabled;
                    m_StopCollectingButton.Enabled = false;
                    m_ConfigureGraphsButton.Enabled = true;
                    m_SaveButton.Enabled = m_Config.ContainsData;
                    m_OpenButton.Enabled = true;
                    // The view tools follow Save, so they are only enabled when the run-time
                    // collection holds data.
                    m_ZoomToolButton.Enabled = m_SaveButton.Enabled;
                    m_PanToolButton.Enabled = m_SaveButton.Enabled;
                    m_RestoreViewButton.Enabled = m_SaveButton.Enabled;
                    break;

                // Both active types lock out everything except Stop, so neither the configuration
                // nor the displayed collection can change while data arrives.
                case CollectionType.Single:
                case CollectionType.Continuous:
                    m_CollectSingleButton.Enabled = false;
                    m_CollectContinuousButton.Enabled = false;
                    m_StopCollectingButton.Enabled = true;
                    m_ConfigureGraphsButton.Enabled = false;
                    m_SaveButton.Enabled = false;
                    m_OpenButton.Enabled = false;
                    m_ZoomToolButton.Enabled = false;
                    m_PanToolButton.Enabled = false;
                    m_RestoreViewButton.Enabled = false;
                    // Starting a collection makes the run-time collection active again and
                    // discards any loaded one.
                    m_ApplyRunTimeConfig = true;
                    m_LoadedConfig = null;
                    break;
            }
            // The database buttons depend on both the collection type and the flag just set, so
            // they are updated after the switch.
            UpdateDatabaseStatus();
            m_ToolStrip.Refresh();
        }

        /// <summary>
        /// Applies Zoom tool state
        /// </summary>
        private void ApplyZoomToolState()
        {
            // The zoom and pan buttons use CheckOnClick, so Checked already holds the new state
            // when the Click handlers call these methods.
            m_Plotter.ZoomToolEnabled = m_ZoomToolButton.Checked;
        }

        /// <summary>
        /// Applies Pan tool state
        /// </summary>
        private void ApplyPanToolState()
        {
            m_Plotter.PanToolEnabled = m_PanToolButton.Checked;
        }

        /// <summary>
        /// Writes graph data to the database
        /// </summary>
        /// <param name="analysisDescription">The analysis descrxiption to write graph data to the data base</param>
        private void WriteToDatabase(string analysisDescription)
        {
            string vin = m_Context.ScanTool.ReadVINNumber();
            WelmeBex.Utilities.VehicleManagement.Vehicle v = VehicleDatabase.Load(vin);
            if (v != null)
            {
                using (System.IO.MemoryStream s = new System.IO.MemoryStream())
                {
                    m_Config.WriteGraphCollection(s);
                    VehicleDatabase.StoreData(v, VehicleDatabaseCategory.Graph, analysisDescription, s);
                }
            }
        }

        /// <summary>
        /// Displays the specified collection and updates the user interface for it
        /// </summary>
        /// <param name="collection">The collection to display</param>
        private void UpdateConfiguration(GraphCollection collection)
        {
            // Shared by Open, Database Load and Configure to show a collection. The view buttons
            // follow that collection's ContainsData rather than m_Config's.
            ResetPlot(collection);
            m_SaveButton.Enabled = collection.ContainsData;
            m_ZoomToolButton.Enabled = m_SaveButton.Enabled;
            m_RestoreViewButton.Enabled = m_SaveButton.Enabled;
            m_PanToolButton.Enabled = m_SaveButton.Enabled;
            // UpdateDatabaseStatus and ActiveGraphCollection both read this flag. Example: opening
            // a file passes a new object, so the flag becomes false and Store to database is
            // disabled; reconfiguring while m_Config is shown keeps it true.
            m_ApplyRunTimeConfig = collection == m_Config;
            UpdateDatabaseStatus();
        }

        /// <summary>
        /// Stores the specfied collection to the vehicle database
        /// </summary>
        /// <param name="collection">The collection to store</param>
        /// <param name="analysisDescription">The analysis description used to store the collection</param>
        /// <returns>true if the collection was stored, otherwise false</returns>
        private bool StoreRecalledCollection(GraphCollection collection, string analysisDescription)
        {
            // Serializes the collection into a memory stream and stores it under the active
            // vehicle in the Graph category. Returns false without storing when no vehicle is
            // active, and any exception from writing or storing reaches the caller.
            bool didStore = false;
            Vehicle vehicle = m_Context.VehicleManagement.ActiveVehicle;
            if (vehicle != null)
            {
                using (System.IO.MemoryStream s = new System.IO.MemoryStream())
                {
                    collection.WriteGraphCollection(s);
                    VehicleDatabase.StoreData(vehicle, VehicleDatabaseCategory.Graph, analysisDescription, s);
                    didStore = true;
                }
            }
            return didStore;
        }

        /// <summary>
        /// Enables or disables database access
        /// </summary>
        private void UpdateDatabaseStatus()
        {
            // Store needs a vehicle, the run-time collection shown, data in it and no collection
            // running. Load needs only a vehicle and no collection running. A null m_Config counts
            // as not collecting. Example: after loading from the database the flag is false, so
            // Store stays disabled while Load remains enabled.
            bool vehicleLoaded = m_Context.VehicleManagement.ActiveVehicle != null;
            bool notCollecting = (m_Config == null || m_Config.CollectionType == CollectionType.None);
            m_DataBaseStore.Enabled = vehicleLoaded && m_ApplyRunTimeConfig && m_Config != null &&
              m_Config.ContainsData && notCollecting;
            m_DataBaseLoad.Enabled = vehicleLoaded && notCollecting;
        }

        private string GetVIN()
        {
            // Prefers the live VIN read from the scan tool. During playback without a connection
            // it uses the VIN captured from the recording; otherwise null is passed to
            // StartCollecting.
            string vin = null;
            if (m_Context.ScanTool.Connected)
            {
                vin = m_Context.ScanTool.ReadVINNumber();
            }
            else if (m_Context.PidMonitor.Playback.IsPlaybackActive)
            {
                vin = m_RDVIN;
            }
            return vin;
        }

        /// <summary>
        /// Prepares the run time configuration and the plotter for collecting data
        /// </summary>
        private void ApplyRunTimeConfigSettings()
        {
            // Brings the run-time configuration back in line with the scan tool before collecting,
            // whenever it reports being out of sync.
            if (m_Config.ConfigurationOutOfSync)
            {
                m_Config.SynchronizeConfiguration(m_Context.ScanTool);
            }
            // The plot is rebuilt when a loaded collection is on screen, when the pane count
            // differs from the configured graph count, or when the collection asks for a replot.
            // Otherwise the existing panes are reused. Example: three configured graphs against
            // two panes forces ResetPlot.
            if (ActiveGraphCollection != m_Config || m_Plotter.NumberOfGraphPanes != m_Config.NumberOfGraphs || m_Config.RequiresReplot)
            {
                ResetPlot(m_Config);
            }
            // The x-axis span becomes the configured time window, and zoom and pan are turned off
            // in both the plotter and the buttons so the two agree that no view tool is active.
            m_Plotter.XAxisScaleMax = m_Config.Configuration.TimeWindow;
            m_Plotter.ZoomToolEnabled = false;
            m_Plotter.PanToolEnabled = false;
            m_ZoomToolButton.Checked = false;
            m_PanToolButton.Checked = false;
        }

        /// <summary>
        /// Replaces the plot with one that has a pane per graph of the collection, the page's graph
        /// settings and the collection's time window, showing the collection's series on their
        /// panes.
        /// </summary>
        /// <param name="collection">The collection to plot</param>
        private void ResetPlot(GraphCollection collection)
        {
            Plotter plotter = new Plotter(collection.NumberOfGraphs);
            plotter.Initialize(m_Context.StatusDisplay);
            plotter.Dock = DockStyle.Fill;
            plotter.GraphSettings.Apply(m_Settings);
            plotter.XAxisScaleMax = collection.Configuration.TimeWindow;
            plotter.BeginUpdate();
            foreach (System.Collections.Generic.KeyValuePair<GraphItem, GraphData> series in collection.GetPlottedData())
            {
                if (series.Key.GraphNumber < plotter.NumberOfGraphPanes)
                {
                    plotter.PlotData(series.Value, (int)series.Key.GraphNumber);
                }
            }
            plotter.EndUpdate();
            if (m_Plotter != null)
            {
                m_ToolStripContainer.ContentPanel.Controls.Remove(m_Plotter);
                m_Plotter.Dispose();
            }
            m_Plotter = plotter;
            m_ToolStripContainer.ContentPanel.Controls.Add(plotter);
            collection.RequiresReplot = false;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Handles a change in connection status
        /// </summary>
        /// <param name="sender">The connection object that generated the event</param>
        /// <param name="e">The connection parameters</param>
        void OnConnectionStatusChanged(object sender, ConnectionStatusChangedEventArgs e)
        {
            // The update runs through ThreadHelper with this control. Both collect buttons follow
            // the connection flag or active playback while idle, and losing the connection stops
            // any collection in progress.
            ThreadHelper.SyncExecute(this, delegate()
            {
                try
                {
                    if (!e.Connected)
                    {
                        this.m_Config.StopCollecting();
                    }
                    bool canCollect = (e.Connected || m_Context.PidMonitor.Playback.IsPlaybackActive) &&
                        m_Config.CollectionType == CollectionType.None;
                    this.m_CollectContinuousButton.Enabled = canCollect;
                    this.m_CollectSingleButton.Enabled = canCollect;
                }
                catch (Exception ex)
                {
                    this.ShowException(ex);
                }
            });
        }

        /// <summary>
        /// Handles the event generated when a new PID response arrives
        /// </summary>
        /// <param name="sender">The origin of the call to this event (usually the PIDMonitor)</param>
        /// <param name="e">Event details</param>
        void OnNewPIDResponseArrived(object sender, PIDResponseEventArgs e)
        {
            try
            {
                // Responses are ignored unless a collection is running. A null result from
                // GetGraphData means nothing is graphed for this PID; otherwise choice gives the
                // pane number used for plotting.
                if (m_Config.IsCollecting)
                {
                    // Only concrete PIDResponse objects are graphed; other implementations fail
                    // the cast and are skipped.
                    PIDResponse response = e.PIDResponse as PIDResponse;
                    if (response != null)
                    {

                        GraphItem choice;
                        GraphData data = m_Config.GetGraphData(response.PID, response.Time, out choice);
                        if (data != null)
                        {
                            // The axis label is created once per series, on its first sample, from
                            // the PID description and the unit name in the collection's unit
                            // system.
                            if (data.YPlotLabel == null)
                            {
                                data.YPlotLabel = new WelmeBex.Plotting.PlotLabel(response.PID.GetDescription(), response.Units.GetName(m_Config.UnitSystem));
                            }
                            // The value is converted to the collection's unit system and narrowed
                            // to float before it is added at the response time.
                            data.Add(response.Time, (float)response.GetValue(m_Config.UnitSystem));

                            // Update the graph
                            m_Config.AddGraphData(data);
                            // After the sample is added, the series is passed back to the
                            // collection and plotted on the pane chosen for it.
                            m_Plotter.PlotData(data, (int)choice.GraphNumber);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Handles the event generated when a new fuel efficiency calculation is made
        /// </summary>
        /// <param name="sender">The origin of the call to this event (usually the PIDMonitor)</param>
        /// <param name="e">Event details</param>
        void OnNewFuelEfficiencyArrived(object sender, WelmeBex.Utilities.Fuel.FuelEfficiencyEventArgs e)
        {
            try
            {
                // Efficiency events flagged as initializing are skipped. Each remaining event
                // yields up to two samples, instant and total, and each is added only if that
                // display type is configured.
                if (!e.Initializing && m_Config.IsCollecting)
                {
                    // Process Instant MPG Graph Data
                    GraphItem choice;

                    GraphData data = m_Config.GetGraphData(WelmeBex.Utilities.Fuel.FuelDisplayType.InstantFuelEconomy,
                                                            e.Time, out choice);
                    if (data != null)
                    {
                        if (data.YPlotLabel == null)
                        {
                          data.YPlotLabel = new WelmeBex.Plotting.PlotLabel(WelmeBex.Resources.ResourceUtilities.GetDescription(WelmeBex.Utilities.Fuel.FuelDisplayType.InstantFuelEconomy), WelmeBex.Utilities.Fuel.FuelCalculator.GetFuelEfficiencyUnitsName(m_Config.UnitSystem));
                        }

                        // InstantMPG is converted into the collection's unit system before it is
                        // added.
                        data.Add(e.Time, (float)WelmeBex.Utilities.Fuel.FuelCalculator.ConvertFuelEfficiencyUnits(e.InstantMPG, m_Config.UnitSystem));


                        // Update the graph
                        m_Config.AddGraphData(data);
                        m_Plotter.PlotData(data, (int)choice.GraphNumber);
                    }

                    // Process Total MPG Graph Data
                    data = m_Config.GetGraphData(WelmeBex.Utilities.Fuel.FuelDisplayType.TotalFuelEconomy, e.Time, out choice);
                    // The choice variable is reused here, so it now holds the total graph's pane
                    // rather than the instant one.
                    if (data != null)
                    {
                        if (data.YPlotLabel == null)
                      {
                        data.YPlotLabel = new WelmeBex.Plotting.PlotLabel(WelmeBex.Resources.ResourceUtilities.GetDescription(WelmeBex.Utilities.Fuel.FuelDisplayType.TotalFuelEconomy), WelmeBex.Utilities.Fuel.FuelCalculator.GetFuelEfficiencyUnitsName(m_Config.UnitSystem));
                      }
                        // The total sample uses TotalMPG with the same time stamp as the instant
                        // sample.
                        data.Add(e.Time, (float)WelmeBex.Utilities.Fuel.FuelCalculator.ConvertFuelEfficiencyUnits(e.TotalMPG, m_Config.UnitSystem));

                        // Update the graph
                        m_Config.AddGraphData(data);
                        m_Plotter.PlotData(data, (int)choice.GraphNumber);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Handles the event generated when a new fuel rate calculation is made
        /// </summary>
        /// <param name="sender">The origin of the call to this event (usually the PIDMonitor or fuel calculation engine)</param>
        /// <param name="e">Event details</param>
        void OnNewFuelRateArrived(object sender, WelmeBex.Utilities.Fuel.FuelRateEventArgs e)
        {
            try
            {
                // Every rate event during a collection is considered. e.NewValue is converted with
                // the fuel rate units of the collection's unit system.
                if (m_Config.IsCollecting)
                {
                    // Process Fuel Rate DAta
                    GraphItem choice;

                    GraphData data = m_Config.GetGraphData(WelmeBex.Utilities.Fuel.FuelDisplayType.FuelRate, e.Time, out choice);
                    if (data != null)
                    {
                        if (data.YPlotLabel == null)
                        {
                            data.YPlotLabel = new WelmeBex.Plotting.PlotLabel(WelmeBex.Resources.ResourceUtilities.GetDescription(WelmeBex.Utilities.Fuel.FuelDisplayType.FuelRate), WelmeBex.Utilities.Fuel.FuelCalculator.GetFuelRateUnitsName(m_Config.UnitSystem));
                        }

                        data.Add(e.Time, (float)WelmeBex.Utilities.Fuel.FuelCalculator.ConvertFuelRateUnits(e.NewValue, m_Config.UnitSystem));

                        // Update the graph
                        m_Config.AddGraphData(data);
                        m_Plotter.PlotData(data, (int)choice.GraphNumber);
                    }
                }
            }
            catch (Exception ex)
            {
              ShowException(ex);
            }
        }

        /// <summary>
        /// Handles the event generated when the active vehicle changes
        /// </summary>
        /// <param name="sender">The origin of the call to this event (usually the vehicle management)</param>
        /// <param name="e">Event details</param>
        void OnActiveVehicleChanged(object sender, EventArgs e)
        {
            // A vehicle change only affects the database buttons, since Store and Load both use
            // the active vehicle.
            ThreadHelper.SyncExecute(this, delegate()
            {
                try
                {
                    UpdateDatabaseStatus();
                }
                catch (Exception ex)
                {
                    ShowException(ex);
                }
            });
        }

        /// <summary>
        /// Handles the Recorded Playback Changed Event
        /// </summary>
        /// <param name="sender">The PID Monitor the raised the event</param>
        /// <param name="e"><see cref="RecordedDataPlayBackEventArgs"/> of the event</param>
        void OnRecordedPlaybackChanged(object sender, RecordedDataPlayBackEventArgs e)
        {
            ThreadHelper.SyncExecute(this, delegate()
            {
                try
                {
                    // Playback ending stops collection only when no live connection exists.
                    // Example: if playback stops while the scan tool is connected, collection
                    // continues and only m_RDVIN is cleared.
                    if (!e.PlaybackRunning && !m_Context.ScanTool.Connected)
                        m_Config.StopCollecting();
                    // The recorded VIN is kept only while playback runs, for use by GetVIN.
                    if (e.PlaybackRunning)
                        m_RDVIN = e.VehicleIdentifier.VIN;
                    else
                        m_RDVIN = null;

                    // The buttons are recomputed because playback state decides whether a
                    // collection can start.
                    UpdateCollectionType();
                }
                catch (Exception ex)
                {
                    ShowException(ex);
                }
            });
        }
        #endregion
        #region MenuButton Event Handlers

        /// <summary>
        /// Saves the active graph collection to a file
        /// </summary>
        /// <param name="sender">The object that generated this event</param>
        /// <param name="e">The parameters of this event</param>
        void OnSave(object sender, System.EventArgs e)
        {
            try
            {
                // Saves whatever is currently shown: the loaded collection if one is active,
                // otherwise the run-time collection.
                GraphCollection plotData = ActiveGraphCollection;
                if (plotData != null)
                {
                    using (SaveFileDialog dlg = new SaveFileDialog())
                    {
                        dlg.InitialDirectory = GraphsDirectory;
                        dlg.DefaultExt = Resources.GraphCollectionSaveType;
                        dlg.Filter = string.Format(Resources.GraphCollectionSaveFilter, Resources.GraphCollectionSaveType);
                        dlg.FileName = Resources.GraphCollectionName;
                        // Nothing is written if the dialog is cancelled.
                        if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {
                            plotData.WriteGraphCollection(dlg.FileName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Handles the Open event
        /// </summary>
        /// <param name="sender">The object that generated this event</param>
        /// <param name="e">The parameters of this event</param>
        void OnOpen(object sender, System.EventArgs e)
        {
            try
            {
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    dlg.DefaultExt = Resources.GraphCollectionSaveType;
                    dlg.Filter = string.Format(Resources.GraphCollectionSaveFilter, Resources.GraphCollectionSaveType);
                    dlg.InitialDirectory = this.GraphsDirectory;
                    if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        // The loaded collection replaces any earlier one, and UpdateConfiguration
                        // then shows it and marks the run-time collection inactive. If reading
                        // throws, m_LoadedConfig keeps its previous value and the error is shown.
                        m_LoadedConfig = GraphCollection.ReadGraphCollection(dlg.FileName);
                        UpdateConfiguration(m_LoadedConfig);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Handles the Collect Single button event
        /// </summary>
        /// <param name="sender">The object that generated this event</param>
        /// <param name="e">The parameters of this event</param>
        void OnCollectSingle(object sender, System.EventArgs e)
        {
            try
            {
                // Settings are applied before starting so the plotter matches m_Config. The
                // collection uses the scan tool's unit system and the VIN from GetVIN.
                ApplyRunTimeConfigSettings();
                m_Config.StartCollecting(CollectionType.Single, m_Context.ScanTool.UnitSystem, GetVIN());
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Handles the Start Collecting event
        /// </summary>
        /// <param name="sender">The object that generated this event</param>
        /// <param name="e">The parameters of this event</param>
        void OnStartCollecting(object sender, System.EventArgs e)
        {
            try
            {
                ApplyRunTimeConfigSettings();
                // Uses the same preparation as a single collection, but starts in Continuous mode.
                m_Config.StartCollecting(CollectionType.Continuous, m_Context.ScanTool.UnitSystem, GetVIN());
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Handles the event generated by the Stop Collecting event
        /// </summary>
        /// <param name="sender">The object that generated this event</param>
        /// <param name="e">The parameters of this event</param>
        void OnStopCollecting(object sender, System.EventArgs e)
        {
            try
            {
                // Stops only the run-time collection; a loaded collection is not affected.
                m_Config.StopCollecting();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Handles the Configure button event
        /// </summary>
        /// <param name="sender">The object that generated this event</param>
        /// <param name="e">The parameters of this event</param>
        void OnConfigure(object sender, System.EventArgs e)
        {
            try
            {
                // The dialog edits a selection list taken from the configuration and a clone of
                // the settings, so cancelling leaves m_Settings untouched.
                using (PopupDialogForm dlg = new PopupDialogForm())
                {
                    GraphConfigurationDisplay display = new GraphConfigurationDisplay();
                    display.SetControlData(m_Context, m_Config.Configuration.Clone(), m_Settings.Clone());
                    dlg.SetUserControl(display);
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // Get New Settings
                        m_Config.UpdateConfiguration(display.GetTimeWindow(), m_Context.ScanTool);
                        // The configuration has already been updated from the dialog, while
                        // m_Settings still holds the old values until Apply below, which the
                        // comparison relies on.
                        GraphSettings settings = display.GetSettings();
                        // Example: toggling IndependentYAxes forces a full replot through
                        // UpdateConfiguration. A change that leaves the three compared flags
                        // alone, with data present, only applies m_Settings to the plotter.
                        GraphCollection collection = ActiveGraphCollection;
                        bool graphsNeedReplotting = false;
                        if (collection != null)
                        {
                            // Determine if a full plot reset is required
                            if (m_Settings.IndependentYAxes != settings.IndependentYAxes ||
                                m_Settings.DisplayYAxisLabels != settings.DisplayYAxisLabels ||
                                m_Settings.DisplayDataValues != settings.DisplayDataValues)
                            {
                                // Yes - graphs need fully re-plotting
                                graphsNeedReplotting = true;
                            }

                            // Is the collection the active collection but one with no data in?
                            if (collection == m_Config && !m_Config.ContainsData)
                            {
                                // Yes - display all of the configured graph parameters.
                                graphsNeedReplotting = true;
                            }
                        }

                        // Update the settings
                        m_Settings.Apply(settings);

                        // Adjust axis scales
                        if (graphsNeedReplotting == true)
                        {
                            // Graphs need fully re-plotting
                            UpdateConfiguration(collection);
                        }
                        else
                        {
                            // Update graphs with new axis scales only
                            m_Plotter.GraphSettings.Apply(m_Settings);
                        }

                        // Queue Saving the settings
                        ThreadHelper.AsyncExecute(delegate()
                        {
                            // Writing is queued through ThreadHelper.AsyncExecute. Initialize
                            // reads both files back on the next start, and a write failure goes to
                            // the status display.
                            try
                            {
                                m_Config.Configuration.Save(GraphConfigurationFile);
                                m_Settings.Save(GraphSettingsFile);
                            }
                            catch (Exception ex)
                            {
                                ShowException(ex);
                            }
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Handles the Zoom event
        /// </summary>
        /// <param name="sender">The object that generated this event</param>
        /// <param name="e">The parameters of this event</param>
        void OnZoomTool(object sender, System.EventArgs e)
        {
            try
            {
                // Zoom and pan exclude each other. Turning zoom on unchecks pan and disables the
                // pan tool, while turning zoom off leaves pan as it is.
                ApplyZoomToolState();
                if (m_ZoomToolButton.Checked == true)
                {
                    m_PanToolButton.Checked = false;
                    ApplyPanToolState();
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Handles the Pan event
        /// </summary>
        /// <param name="sender">The object that generated this event</param>
        /// <param name="e">The parameters of this event</param>
        void OnPanTool(object sender, System.EventArgs e)
        {
            try
            {
                // Mirrors the zoom handler: turning pan on unchecks zoom and disables the zoom
                // tool.
                ApplyPanToolState();
                if (m_PanToolButton.Checked == true)
                {
                    m_ZoomToolButton.Checked = false;
                    ApplyZoomToolState();
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Handles the Restore View event
        /// </summary>
        /// <param name="sender">The object that generated this event</param>
        /// <param name="e">The parameters of this event</param>
        void OnRestoreView(object sender, System.EventArgs e)
        {
            try
            {
                // After the view is restored, both tools are unchecked and disabled, so no tool
                // stays active on the restored view.
                m_Plotter.RestoreView();
                m_PanToolButton.Checked = false;
                m_ZoomToolButton.Checked = false;
                ApplyPanToolState();
                ApplyZoomToolState();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Handles the Database Store event
        /// </summary>
        /// <param name="sender">The object that generated this event</param>
        /// <param name="e">The parameters of this event</param>
        void OnDatabaseStore(object sender, System.EventArgs e)
        {
            try
            {
                // Any earlier error is cleared before a new store attempt.
                m_Context.StatusDisplay.ClearError();
                // Only the run-time collection is ever stored, which is why UpdateDatabaseStatus
                // enables Store only while that collection is the active one.
                GraphCollection collection = m_Config;
                if (collection != null)
                {
                    using (PopupDialogForm dlg = new PopupDialogForm())
                    {
                        NameEntry entry = new NameEntry();
                        entry.NameText = Resources.GraphCollectionName;
                        dlg.SetUserControl(entry);
                        if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {
                            string analysisDescription = entry.NameText;
                            // The stored name is the format resource filled with the entered text
                            // and the save type. A false result means no active vehicle and shows
                            // the failure message.
                            if (StoreRecalledCollection(collection, string.Format(Resources.StoredGraphNameFormat, analysisDescription, Resources.GraphCollectionSaveType)))
                                MessageBox.Show(this, Resources.StoreDataSuccessText, Resources.StoreDataCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            else
                                MessageBox.Show(this, Resources.StoreDataFailedText, Resources.StoreDataCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Handles the Database Load event
        /// </summary>
        /// <param name="sender">The object that generated this event</param>
        /// <param name="e">The parameters of this event</param>
        void OnDatabaseLoad(object sender, System.EventArgs e)
        {
            try
            {
                m_Context.StatusDisplay.ClearError();
                Vehicle vehicle = m_Context.VehicleManagement.ActiveVehicle;
                if (vehicle != null)
                {
                    // The vehicle's graph items are listed before the selector is shown.
                    System.Collections.Generic.List<StoredVehicleDataItem> storedCollections =
                        VehicleDatabase.ListData(vehicle, VehicleDatabaseCategory.Graph);

                    using (PopupDialogForm dlg = new PopupDialogForm())
                    {
                        StoredVehicleDataItemSelector selector = new StoredVehicleDataItemSelector();
                        selector.Initialize(m_Context.StatusDisplay, vehicle, storedCollections, Resources.Graphing16x16);
                        dlg.SetUserControl(selector);

                        if (dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            StoredVehicleDataItem collectionItem = selector.SelectedItem;
                            // A confirmed dialog with no selection loads nothing.
                            if (collectionItem != null)
                            {
                                // The retrieved stream is read into a new loaded collection, which
                                // replaces any file-loaded one and is shown through
                                // UpdateConfiguration.
                                System.IO.Stream stream = VehicleDatabase.RetrieveData(collectionItem);
                                m_LoadedConfig = GraphCollection.ReadGraphCollection(stream);
                                UpdateConfiguration(m_LoadedConfig);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Asynchronously updates the page user interface
        /// </summary>
        /// <param name="sender">The data configuration object</param>
        /// <param name="e">The data configuration event arguments</param>
        void UpdateUI(object sender, System.EventArgs e)
        {
            ThreadHelper.SyncExecute(this, delegate()
            {
                try
                {
                    // Runs on each collection state change: the buttons are recomputed, and the
                    // plot is refreshed once collection has stopped. RequiredPIDsChanged then
                    // tells listeners to read RequiredPIDs again, since its value depends on the
                    // collection type.
                    UpdateCollectionType();
                    if (m_Config.CollectionType == CollectionType.None)
                    {
                        m_Plotter.RefreshPlot();
                    }
                    OnRequiredPIDsChanged(EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    ShowException(ex);
                }
            });
        }

        /// <summary>
        /// Handles the Load Event
        /// </summary>
        /// <param name="e">Event parameters</param>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                // The plot is reset with the run-time collection when the control loads, so the
                // page starts out showing m_Config.
                base.OnLoad(e);

                // Clear the Current Plot
                ResetPlot(m_Config);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion

        #endregion

        #region IReadPIDs Members

        /// <summary>
        /// Specifies the PIDs required while graph data is being collected
        /// </summary>
        public PID[] RequiredPIDs
        {
            get 
            { 
                // Returns null while idle, and the PIDs the configuration needs during a single or
                // continuous collection. UpdateUI raises RequiredPIDsChanged whenever the
                // collection state changes.
                if (m_Config.CollectionType == CollectionType.None)
                    return null;
                return m_Config.Configuration.GetRequiredPIDs();
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphingPage));
            this.m_ToolStripContainer = new ToolStripContainer();
            this.m_ToolStrip = new ToolStrip();
            this.m_SaveButton = new ToolStripButton();
            this.m_OpenButton = new ToolStripButton();
            this.m_ToolStripSeparator1 = new ToolStripSeparator();
            this.m_DataBaseStore = new ToolStripButton();
            this.m_DataBaseLoad = new ToolStripButton();
            this.m_ToolStripSeparator2 = new ToolStripSeparator();
            this.m_ConfigureGraphsButton = new ToolStripButton();
            this.m_ToolStripSeparator3 = new ToolStripSeparator();
            this.m_CollectSingleButton = new ToolStripButton();
            this.m_CollectContinuousButton = new ToolStripButton();
            this.m_StopCollectingButton = new ToolStripButton();
            this.m_ToolStripSeparator4 = new ToolStripSeparator();
            this.m_ZoomToolButton = new ToolStripButton();
            this.m_PanToolButton = new ToolStripButton();
            this.m_RestoreViewButton = new ToolStripButton();
            this.m_ToolStripContainer.TopToolStripPanel.SuspendLayout();
            this.m_ToolStripContainer.SuspendLayout();
            this.m_ToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ToolStripContainer
            // 
            resources.ApplyResources(this.m_ToolStripContainer.ContentPanel, "m_ToolStripContainer.ContentPanel");
            resources.ApplyResources(this.m_ToolStripContainer, "m_ToolStripContainer");
            this.m_ToolStripContainer.Name = "m_ToolStripContainer";
            this.m_ToolStripContainer.TopToolStripPanel.Controls.Add(this.m_ToolStrip);
            // 
            // m_ToolStrip
            // 
            resources.ApplyResources(this.m_ToolStrip, "m_ToolStrip");
            this.m_ToolStrip.ImageScalingSize = new Size(32, 32);
            this.m_ToolStrip.Items.AddRange(new ToolStripItem[] {
                this.m_SaveButton,
                this.m_OpenButton,
                this.m_ToolStripSeparator1,
                this.m_DataBaseStore,
                this.m_DataBaseLoad,
                this.m_ToolStripSeparator2,
                this.m_ConfigureGraphsButton,
                this.m_ToolStripSeparator3,
                this.m_CollectSingleButton,
                this.m_CollectContinuousButton,
                this.m_StopCollectingButton,
                this.m_ToolStripSeparator4,
                this.m_ZoomToolButton,
                this.m_PanToolButton,
                this.m_RestoreViewButton});
            this.m_ToolStrip.Name = "m_ToolStrip";
            this.m_ToolStrip.Stretch = true;
            // 
            // m_SaveButton
            // 
            this.m_SaveButton.Image = Resources.Save32x32;
            resources.ApplyResources(this.m_SaveButton, "m_SaveButton");
            this.m_SaveButton.Name = "m_SaveButton";
            this.m_SaveButton.Click += new EventHandler(this.OnSave);
            // 
            // m_OpenButton
            // 
            this.m_OpenButton.Image = Resources.Open32x32;
            resources.ApplyResources(this.m_OpenButton, "m_OpenButton");
            this.m_OpenButton.Name = "m_OpenButton";
            this.m_OpenButton.Click += new EventHandler(this.OnOpen);
            // 
            // m_ToolStripSeparator1
            // 
            this.m_ToolStripSeparator1.Name = "m_ToolStripSeparator1";
            resources.ApplyResources(this.m_ToolStripSeparator1, "m_ToolStripSeparator1");
            // 
            // m_DataBaseStore
            // 
            this.m_DataBaseStore.Image = Resources.StoreInDatabase32x32;
            resources.ApplyResources(this.m_DataBaseStore, "m_DataBaseStore");
            this.m_DataBaseStore.Name = "m_DataBaseStore";
            this.m_DataBaseStore.Click += new EventHandler(this.OnDatabaseStore);
            // 
            // m_DataBaseLoad
            // 
            this.m_DataBaseLoad.Image = Resources.LoadFromDatabase32x32;
            resources.ApplyResources(this.m_DataBaseLoad, "m_DataBaseLoad");
            this.m_DataBaseLoad.Name = "m_DataBaseLoad";
            this.m_DataBaseLoad.Click += new EventHandler(this.OnDatabaseLoad);
            // 
            // m_ToolStripSeparator2
            // 
            this.m_ToolStripSeparator2.Name = "m_ToolStripSeparator2";
            resources.ApplyResources(this.m_ToolStripSeparator2, "m_ToolStripSeparator2");
            // 
            // m_ConfigureGraphsButton
            // 
            this.m_ConfigureGraphsButton.Image = Resources.GraphConfiguration32x32;
            resources.ApplyResources(this.m_ConfigureGraphsButton, "m_ConfigureGraphsButton");
            this.m_ConfigureGraphsButton.Name = "m_ConfigureGraphsButton";
            this.m_ConfigureGraphsButton.Click += new EventHandler(this.OnConfigure);
            // 
            // m_ToolStripSeparator3
            // 
            this.m_ToolStripSeparator3.Name = "m_ToolStripSeparator3";
            resources.ApplyResources(this.m_ToolStripSeparator3, "m_ToolStripSeparator3");
            // 
            // m_CollectSingleButton
            // 
            this.m_CollectSingleButton.Image = Resources.CollectSingle32x32;
            resources.ApplyResources(this.m_CollectSingleButton, "m_CollectSingleButton");
            this.m_CollectSingleButton.Name = "m_CollectSingleButton";
            this.m_CollectSingleButton.Click += new EventHandler(this.OnCollectSingle);
            // 
            // m_CollectContinuousButton
            // 
            this.m_CollectContinuousButton.Image = Resources.CollectContinuous32x32;
            resources.ApplyResources(this.m_CollectContinuousButton, "m_CollectContinuousButton");
            this.m_CollectContinuousButton.Name = "m_CollectContinuousButton";
            this.m_CollectContinuousButton.Click += new EventHandler(this.OnStartCollecting);
            // 
            // m_StopCollectingButton
            // 
            this.m_StopCollectingButton.Image = Resources.StopCollecting32x32;
            resources.ApplyResources(this.m_StopCollectingButton, "m_StopCollectingButton");
            this.m_StopCollectingButton.Name = "m_StopCollectingButton";
            this.m_StopCollectingButton.Click += new EventHandler(this.OnStopCollecting);
            // 
            // m_ToolStripSeparator4
            // 
            this.m_ToolStripSeparator4.Name = "m_ToolStripSeparator4";
            resources.ApplyResources(this.m_ToolStripSeparator4, "m_ToolStripSeparator4");
            // 
            // m_ZoomToolButton
            // 
            this.m_ZoomToolButton.CheckOnClick = true;
            this.m_ZoomToolButton.Image = Resources.ZoomIn32x32;
            resources.ApplyResources(this.m_ZoomToolButton, "m_ZoomToolButton");
            this.m_ZoomToolButton.Name = "m_ZoomToolButton";
            this.m_ZoomToolButton.Click += new EventHandler(this.OnZoomTool);
            // 
            // m_PanToolButton
            // 
            this.m_PanToolButton.CheckOnClick = true;
            this.m_PanToolButton.Image = Resources.Pan32x32;
            resources.ApplyResources(this.m_PanToolButton, "m_PanToolButton");
            this.m_PanToolButton.Name = "m_PanToolButton";
            this.m_PanToolButton.Click += new EventHandler(this.OnPanTool);
            // 
            // m_RestoreViewButton
            // 
            this.m_RestoreViewButton.Image = Resources.RestoreGraphView32x32;
            resources.ApplyResources(this.m_RestoreViewButton, "m_RestoreViewButton");
            this.m_RestoreViewButton.Name = "m_RestoreViewButton";
            this.m_RestoreViewButton.Click += new EventHandler(this.OnRestoreView);
            // 
            // GraphingPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_ToolStripContainer);
            this.Name = "GraphingPage";
            this.m_ToolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.m_ToolStripContainer.TopToolStripPanel.PerformLayout();
            this.m_ToolStripContainer.ResumeLayout(false);
            this.m_ToolStripContainer.PerformLayout();
            this.m_ToolStrip.ResumeLayout(false);
            this.m_ToolStrip.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
