/*
 * Shows live PID readings and fuel figures as rows in a read-only grid bound to the
 * fulePIDResponses binding source, and acts as a PID reader for the context's PidMonitor.
 * Initialize must run first: it stores the context, loads the saved grid configuration or a
 * default one, and subscribes to scan tool, PID and fuel events. Each event handler does nothing
 * while PageActive is false. Otherwise it hands work to SyncExecute, which adds a row the first
 * time a PID or fuel type is seen and afterwards updates that row and refreshes the grid through
 * refreshLimiter. RequiredPIDs, driven by configurationData and the connection state, tells the
 * monitor what to poll, and RequiredPIDsChanged is raised whenever that answer may change. Toolbar
 * buttons save or load the grid rows as XML, or open a dialog that edits configurationData.
 */
using WelmeBex.Common;
using WelmeBex.Utilities;
using WelmeBex.Utilities.Fuel;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using WelmeBex.Interfaces;

namespace WelmeBex.OBD2.Applications
{
    using WelmeBex.OBD2.Applications.Properties;

    public partial class PIDMonitorData : UserControl, ISupportColorThemes, IReadPIDs
    {
        private const string FileVersion = "1.00";
        private const string Extension = "dgf";

        /// <summary>
        /// Set by Initialize. Every handler and property below reads it, so nothing else works
        /// before Initialize has run.
        /// </summary>
        private IContext context;
        /// <summary>
        /// Loaded in Initialize and never null afterwards. Its Contains checks decide which
        /// incoming readings get rows. The configuration dialog edits a clone and then copies the
        /// result back into this same instance.
        /// </summary>
        private DataGridConfiguration configurationData;

        /// <summary>
        /// Holds one entry per PID that has produced a row, so later responses for that PID update
        /// the existing entry instead of adding a second row. Cleared when the scan tool connects.
        /// </summary>
        private Dictionary<PID, PIDMeasurement> dataGridMap = new Dictionary<PID, PIDMeasurement>();
        /// <summary>
        /// Holds one entry per fuel display type that has a row, used the same way as dataGridMap
        /// and cleared at the same time.
        /// </summary>
        private Dictionary<FuelDisplayType, FuelMeasurement> fuelDataGridMap = new Dictionary<FuelDisplayType, FuelMeasurement>();

        /// <summary>
        /// Shared by PID and fuel updates. dataGrid.Refresh runs only when ShouldRefresh is true,
        /// so not every incoming value repaints the grid.
        /// </summary>
        private RefreshLimiter refreshLimiter = new RefreshLimiter(100);

        /// <summary>
        /// Stays None until a sortable header is clicked. SortDataGrid leaves the row order alone
        /// for None.
        /// </summary>
        private ColumnHeader sortedColumn;

        private static readonly string openFileFilter;
        /// <summary>
        /// Starts false, so RequiredPIDs returns null and all readings are ignored until the host
        /// sets PageActive.
        /// </summary>
        private bool pageActive;
        /// <summary>
        /// Kept when the sorted column changes. Only clicking the same header again flips it.
        /// </summary>
        private bool ascending = true;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dataGrid;
        private System.Windows.Forms.BindingSource fulePIDResponses;
        private System.Windows.Forms.ToolStripContainer toolStripContainer;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton saveDataGridToolStripButton;
        private System.Windows.Forms.ToolStripButton loadDataGridToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripButton configurationToolStripButton;
        private System.Windows.Forms.SaveFileDialog saveDataGrid;
        private System.Windows.Forms.OpenFileDialog loadDataGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitsColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn minimumColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn maximumColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn averageColumn;

        static PIDMonitorData()
        {
            // Formats the DataGridFileFilter resource with the configuration file extension once
            // for all instances. Initialize gives this filter to both file dialogs.
            openFileFilter = String.Format(Resources.DataGridFileFilter, Resources.PlanConfigurationFileExtension);
        }

        public PIDMonitorData()
        {
            InitializeComponent();
        }

        public void SetColorMode(ColorTheme theme)
        {
            // The control's own background is set directly, and then the whole control tree is
            // passed to RecurseControlColorTheme.
            this.BackColor = theme.BackColor;
            Themer.RecurseControlColorTheme(this, theme);
        }

        public void Initialize(IContext context)
        {
            this.context = context;

            // Registered before configurationData is loaded. If the monitor reads RequiredPIDs
            // now, it gets null, because RequiredPIDs does not touch configurationData while
            // PageActive is still false.
            context.PidMonitor.RegisterPIDReader(this);

            // Any failure reading the saved configuration is swallowed and leaves
            // configurationData null, so the default created below is used. A missing file gives
            // the same result.
            try
            {
                string fileName = DataGridConfigurationFile;

                if (File.Exists(fileName))
                {
                    configurationData = DataGridConfiguration.Load(fileName);
                }
            }
            catch { }

            if (configurationData == null)
            {
                configurationData = new DataGridConfiguration();
            }

            // Handlers are attached only after configurationData is set, since each of them reads
            // it once PageActive is true.
            context.ScanTool.ConnectionStatusChanged += new EventHandler<ConnectionStatusChangedEventArgs>(ScanTool_ConnectionStatusChanged);
            context.PidMonitor.NewPIDResponseArrived += new EventHandler<PIDResponseEventArgs>(PidMonitor_NewPIDResponseArrived);
            context.FuelCalculator.NewFuelEfficiencyArrived += new EventHandler<FuelEfficiencyEventArgs>(FuelCalculator_NewFuelEfficiencyArrived);
            context.FuelCalculator.NewFuelRateArrived += new EventHandler<FuelRateEventArgs>(FuelCalculator_NewFuelRateArrived);

            // Both dialogs start in DataGridUserDirectory, and the load dialog reuses the save
            // dialog's default file name.
            saveDataGrid.InitialDirectory = DataGridUserDirectory;
            saveDataGrid.FileName = Resources.DataGridName;
            saveDataGrid.DefaultExt = Resources.PlanConfigurationFileExtension;
            saveDataGrid.Filter = openFileFilter;

            loadDataGrid.InitialDirectory = DataGridUserDirectory;
            loadDataGrid.FileName = saveDataGrid.FileName;
            loadDataGrid.DefaultExt = Resources.PlanConfigurationFileExtension;
            loadDataGrid.Filter = openFileFilter;

        }

        private string DataGridConfigurationFile
        {
            get
            {
                // The file sits in the application data directory. Its name is the
                // DataGridConfigurationFile resource formatted with DataGridConfiguration.FileExtension.
                return Path.Combine(context.ApplicationDataDirectory, String.Format(Resources.DataGridConfigurationFile, DataGridConfiguration.FileExtension));
            }
        }

        private string DataGridUserDirectory
        {
            get
            {
                // Recomputed on every read and passed to FileUtility.CreateDirectory each time,
                // not cached.
                string directory = Path.Combine(context.MyDocumentsPath, Resources.DataGridName);
                FileUtility.CreateDirectory(directory);
                return directory;
            }
        }

        private void ShowError(Exception e)
        {
            // Every handler routes caught exceptions here, so errors go to the status display
            // instead of escaping from event callbacks.
            this.context.StatusDisplay.DisplayError(e);
        }

        private void SyncExecute(MethodInvoker e)
        {
            // When the control has no window handle, either not yet created or already destroyed,
            // the delegate is dropped and never runs. Updates arriving at such times are lost.
            if (this.IsHandleCreated)
            {
                ThreadHelper.SyncExecute(this, e);
            }
        }

        /// <summary>
        /// Called inside SyncExecute for fuel events. A fuel type already in fuelDataGridMap gets
        /// its ValueEnglish set, followed by a grid refresh when the page is active and
        /// refreshLimiter allows it. An unseen type gets a new row added to both the map and the
        /// binding source, and Save is enabled because the grid now has a row.
        /// </summary>
        private void UpdateDataGridRow(FuelDisplayType fuelDisplayType, double value)
        {
            if (fuelDataGridMap.ContainsKey(fuelDisplayType))
            {
                FuelMeasurement fuelRow = fuelDataGridMap[fuelDisplayType];

                fuelRow.ValueEnglish = value;

                if (this.PageActive)
                {
                    if (refreshLimiter.ShouldRefresh)
                    {
                        dataGrid.Refresh();
                    }
                }
            }
            else
            {
                FuelMeasurement row = new FuelMeasurement(fuelDisplayType, context.ScanTool);

                fuelDataGridMap.Add(fuelDisplayType, row);

                // The Add is wrapped in SuspendBinding and ResumeBinding, the same pattern this
                // class uses for every change to fulePIDResponses.
                fulePIDResponses.SuspendBinding();

                fulePIDResponses.Add(row);

                fulePIDResponses.ResumeBinding();

                saveDataGridToolStripButton.Enabled = true;
            }
        }

        /// <summary>
        /// Writes every row in fulePIDResponses, in current list order, as one measurement element
        /// under a configuration root. FileMode.Create overwrites an existing file. Values are
        /// written with the invariant culture, and that culture's name is stored in the culture
        /// attribute so LoadUserDataGridFile parses with the same culture.
        /// </summary>
        private void SaveUserDataGridFile(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, System.IO.FileMode.Create))
            {
                XmlTextWriter writer = new XmlTextWriter(fs, Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 2;
                writer.Namespaces = false;

                writer.WriteStartDocument();

                CultureInfo culture = CultureInfo.InvariantCulture;

                writer.WriteStartElement(Resources.XmlConfiguration);
                writer.WriteAttributeString(Resources.XmlCulture, culture.Name);
                writer.WriteAttributeString(Resources.XmlVersion, Resources.XmlMajorMinorVersion);

                foreach (DataGridMeasurement measurement in fulePIDResponses)
                {
                    writer.WriteStartElement(Resources.XmlMeasurement);
                    measurement.ToXml(writer, culture);
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
                writer.WriteEndDocument();

                // Closing the writer flushes the XML into the stream before the using block
                // disposes the stream.
                writer.Close();
            }
        }

        /// <summary>
        /// Replaces the grid rows with the measurements in an XML file written by
        /// SaveUserDataGridFile. Any exception reaches the Load button handler and is shown there.
        /// </summary>
        private void LoadUserDataGridFile(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                XmlDocument xmlDocument = new XmlDocument();
                // With XmlResolver set to null, external resources referenced by the file are not
                // fetched while it loads.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(fs);

                // A file without the configuration root changes nothing, and the grid keeps its
                // current rows.
                XmlNode configNode = XmlHelper.GetNodeByName(Resources.XmlConfiguration, xmlDocument.ChildNodes);

                if (configNode != null)
                {
                    this.fulePIDResponses.SuspendBinding();

                    try
                    {
                        // Existing rows are cleared first, so the file replaces the grid contents
                        // rather than adding to them.
                        this.fulePIDResponses.Clear();

                        // A missing culture attribute makes the indexer return null and throws
                        // NullReferenceException, and an unknown culture name throws
                        // CultureNotFoundException. In both cases the rows are already cleared and
                        // finally still resumes binding.
                        CultureInfo culture = CultureInfo.GetCultureInfo(configNode.Attributes[Resources.XmlCulture].Value);

                        foreach (XmlNode node in configNode.SelectNodes(Resources.XmlMeasurement))
                        {
                            DataGridMeasurement measurement = DataGridMeasurement.FromXml(node, culture, context.ScanTool);

                            // Elements for which DataGridMeasurement.FromXml returns null are skipped.
                            if (measurement != null)
                            {
                                this.fulePIDResponses.Add(measurement);
                            }
                        }

                        // Save is enabled only when at least one measurement was loaded, so a file
                        // with no usable elements leaves it disabled.
                        saveDataGridToolStripButton.Enabled = fulePIDResponses.Count > 0;
                    }
                    finally
                    {
                        this.fulePIDResponses.ResumeBinding();
                    }
                }
            }
        }

        /// <summary>
        /// Reorders fulePIDResponses.List in place with an exchange sort. For each position i,
        /// every later row j is compared with the row now at i, and the two are swapped when out of
        /// order. Ties on the primary column are broken by the other column. Example, ascending by
        /// name with rows B, A, C: at i=0, B,A swaps to give A, B, C, and A,C stays; at i=1, B,C
        /// stays. The cost grows with the square of the row count.
        /// </summary>
        private void SortDataGrid()
        {
            this.fulePIDResponses.SuspendBinding();

            try
            {
                // For None nothing is reordered, but binding is still suspended and resumed.
                switch (sortedColumn)
                {
                    case ColumnHeader.None:
                        break;

                    case ColumnHeader.Name:
                        {
                            ColumnComparer sortNameComparer = new ColumnComparer(DataGridMeasurement.CompareByName);
                            ColumnComparer sortDescriptionComparer = new ColumnComparer(DataGridMeasurement.CompareByDescription);

                            for (int boundCounter = 0; boundCounter < fulePIDResponses.Count; boundCounter++)
                            {
                                for (int delta = boundCounter + 1; delta < fulePIDResponses.Count; delta++)
                                {
                                    // Both rows are re-read on every comparison because a swap
                                    // changes which row sits at boundCounter.
                                    DataGridMeasurement boundPr = (DataGridMeasurement)fulePIDResponses.List[boundCounter];
                                    DataGridMeasurement deltaPr = (DataGridMeasurement)fulePIDResponses.List[delta];

                                    int result = sortNameComparer(boundPr, deltaPr);

                                    if (ascending)
                                    {
                                        // The test uses strictly greater, so rows equal in both
                                        // name and description are never swapped.
                                        if (result > 0 || (result == 0 && sortDescriptionComparer(boundPr, deltaPr) > 0))
                                        {
                                            fulePIDResponses.List[delta]=boundPr;

                                            fulePIDResponses.List[boundCounter] = deltaPr;
                                        }
                                    }
                                    else
                                    {
                                        // Descending mirrors the test: swap when the row at
                                        // boundCounter sorts before the later row.
                                        if (result < 0 || (result == 0 && sortDescriptionComparer(boundPr, deltaPr) < 0))
                                        {
                                            fulePIDResponses.List[delta]= boundPr;

                                            fulePIDResponses.List[boundCounter]=deltaPr;
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    case ColumnHeader.Description:
                        {
                            // Same algorithm as the Name case with the keys reversed: description
                            // first, name as the tie-breaker.
                            ColumnComparer sortDescriptionComparer = new ColumnComparer(DataGridMeasurement.CompareByDescription);
                            ColumnComparer sortNameComparer = new ColumnComparer(DataGridMeasurement.CompareByName);

                            for (int boundCounter = 0; boundCounter < fulePIDResponses.Count; boundCounter++)
                            {
                                for (int delta = boundCounter + 1; delta < fulePIDResponses.Count; delta++)
                                {
                                    DataGridMeasurement boundPr = (DataGridMeasurement)fulePIDResponses.List[boundCounter];
                                    DataGridMeasurement deltaPr = (DataGridMeasurement)fulePIDResponses.List[delta];

                                    int result = sortDescriptionComparer(boundPr, deltaPr);

                                    if (ascending)
                                    {
                                        if (result > 0 || (result == 0 && sortNameComparer(boundPr, deltaPr) > 0))
                                        {
                                            fulePIDResponses.List[delta] = boundPr;

                                            fulePIDResponses.List[boundCounter] = deltaPr;
                                        }
                                    }
                                    else
                                    {
                                        if (result < 0 || (result == 0 && sortNameComparer(boundPr, deltaPr) < 0))
                                        {
                                            fulePIDResponses.List[delta] = boundPr;

                                            fulePIDResponses.List[boundCounter] = deltaPr;
                                        }
                                    }
                                }
                            }
                        }
                        break;
                }
            }
            finally
            {
                // Resumed in finally so that an exception from a comparer does not leave binding
                // suspended.
                fulePIDResponses.ResumeBinding();
            }
        }

        /// <summary>
        /// Lists the sortable columns. None is the default field value and means no sort has been
        /// chosen yet.
        /// </summary>
        private enum ColumnHeader
        {
            None = 0,
            Name = 1,
            Description = 2,
        }

        /// <summary>
        /// Matches DataGridMeasurement.CompareByName and DataGridMeasurement.CompareByDescription, so each sort case holds its
        /// primary and tie-break comparers in the same form.
        /// </summary>
        private delegate int ColumnComparer(DataGridMeasurement row1, DataGridMeasurement row2);

        /// <summary>
        /// On connect, clears all rows and both maps so the new session builds fresh rows. Load is
        /// enabled only while disconnected. In Simple mode RequiredPIDs depends on the connection
        /// and the supported PID list, so connecting while the page is active raises
        /// RequiredPIDsChanged through ThreadHelper.AsyncExecute.
        /// </summary>
        void ScanTool_ConnectionStatusChanged(object sender, ConnectionStatusChangedEventArgs e)
        {
            MethodInvoker display = null;
            MethodInvoker refreshRequest = null;

            try
            {
                // display is always null here, so the ?? simply creates and stores the lambda.
                this.SyncExecute(
                    display ??
                    (display = () =>
                    {
                        try
                        {
                            if (e.Connected)
                            {
                                this.fulePIDResponses.Clear();
                                this.dataGridMap.Clear();
                                this.fuelDataGridMap.Clear();
                            }

                            this.loadDataGridToolStripButton.Enabled = !e.Connected;
                        }
                        catch (Exception ex)
                        {
                            ShowError(ex);
                        }
                    })
                );

                // Advanced mode needs no request here, since its RequiredPIDs answer does not
                // depend on the connection.
                if (e.Connected && this.PageActive && this.configurationData.ConfigurationMode == App.Options.DetailLevel.Simple)
                {
                    ThreadHelper.AsyncExecute(
                        refreshRequest ??
                        (refreshRequest = () =>
                        {
                            try
                            {
                                this.OnRequiredPIDsChanged(EventArgs.Empty);
                            }
                            catch (Exception ex)
                            {
                                ShowError(ex);
                            }
                        })
                    );
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// Ignored unless the page is active and the PID is either in configurationData or a
        /// calculated one. Calculated PIDs therefore get rows whatever the configuration says.
        /// </summary>
        void PidMonitor_NewPIDResponseArrived(object sender, PIDResponseEventArgs e)
        {
            MethodInvoker refreshMethod = null;

            if (this.PageActive)
            {
                if (this.configurationData.Contains(e.PIDResponse.PID) || e.PIDResponse.PID.IsCalculated)
                {
                    this.SyncExecute(
                        refreshMethod ??
                        (refreshMethod = () =>
                        {
                            try
                            {
                                // A known PID only receives the new response on its existing
                                // entry. The first response for a PID builds the entry from that
                                // response and adds it to the binding source.
                                if (this.dataGridMap.ContainsKey(e.PIDResponse.PID))
                                {
                                    PIDMeasurement pr = this.dataGridMap[e.PIDResponse.PID];

                                    pr.PIDResponse = e.PIDResponse;

                                    // PageActive is read again when the delegate runs, so no
                                    // refresh happens if the page was hidden in the meantime.
                                    if (this.PageActive)
                                    {
                                        if (refreshLimiter.ShouldRefresh)
                                        {
                                            dataGrid.Refresh();
                                        }
                                    }
                                }
                                else
                                {
                                    PIDMeasurement row = new PIDMeasurement(e.PIDResponse);

                                    this.dataGridMap.Add(e.PIDResponse.PID, row);

                                    this.fulePIDResponses.SuspendBinding();

                                    this.fulePIDResponses.Add(row);

                                    this.fulePIDResponses.ResumeBinding();

                                    this.saveDataGridToolStripButton.Enabled = true;
                                }
                            }
                            catch (Exception ex)
                            {
                                ShowError(ex);
                            }
                        })
                    );
                }
            }
        }

        /// <summary>
        /// This event feeds only the instantaneous rate row, and only when configurationData
        /// contains that fuel type.
        /// </summary>
        void FuelCalculator_NewFuelRateArrived(object sender, FuelRateEventArgs e)
        {
            MethodInvoker callback = null;

            if (this.PageActive)
            {
                if (this.configurationData.Contains(FuelDisplayType.FuelRate))
                {
                    this.SyncExecute(
                        callback ??
                        (callback = () =>
                        {
                            try
                            {
                                UpdateDataGridRow(FuelDisplayType.FuelRate, e.NewValue);
                            }
                            catch (Exception ex)
                            {
                                ShowError(ex);
                            }
                        })
                    );
                }
            }
        }

        void FuelCalculator_NewFuelEfficiencyArrived(object sender, FuelEfficiencyEventArgs e)
        {
            if (this.PageActive)
            {
                // Events flagged Initializing are ignored entirely.
                if (!e.Initializing)
                {
                    MethodInvoker callback = null;

                    // Both flags are read before queueing, so the delegate updates exactly the
                    // rows configured when the event arrived, using InstantMPG and TotalMPG from
                    // that same event.
                    bool instantFuel = this.configurationData.Contains(FuelDisplayType.InstantFuelEconomy);
                    bool totalFuel = this.configurationData.Contains(FuelDisplayType.TotalFuelEconomy);

                    if (instantFuel || totalFuel)
                    {
                        this.SyncExecute(
                            callback ??
                            (callback = () =>
                            {
                                try
                                {
                                    if (instantFuel)
                                    {
                                        UpdateDataGridRow(FuelDisplayType.InstantFuelEconomy, e.InstantMPG);
                                    }

                                    if (totalFuel)
                                    {
                                        UpdateDataGridRow(FuelDisplayType.TotalFuelEconomy, e.TotalMPG);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    ShowError(ex);
                                }
                            })
                        );
                    }
                }
            }
        }

        /// <summary>
        /// Only column index 0 (Name) and index 1 (Description), in the order set in
        /// InitializeComponent, are sortable; other headers are ignored. Clicking the sorted header
        /// again flips the direction. Clicking the other sortable header switches column but keeps
        /// the direction: Name descending followed by a Description click gives Description
        /// descending.
        /// </summary>
        private void DataGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                switch (e.ColumnIndex)
                {
                    case 0:

                        if (sortedColumn == ColumnHeader.Name)
                        {
                            ascending = !ascending;   // Toggle sorting order
                        }
                        else
                        {
                            sortedColumn = ColumnHeader.Name;
                        }

                        SortDataGrid();
                        break;

                    case 1:

                        if (sortedColumn == ColumnHeader.Description)
                        {
                            ascending = !ascending;   // Toggle sorting order
                        }
                        else
                        {
                            sortedColumn = ColumnHeader.Description;
                        }

                        SortDataGrid();
                        break;
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// The dialog edits a clone, so Cancel or an exception leaves configurationData unchanged.
        /// On OK the result is copied in and RequiredPIDsChanged lets the monitor pick up the new
        /// PID set. Pending messages are then processed and the grid is reset. Finally the
        /// configuration is written through ThreadHelper.AsyncExecute, with write errors sent to
        /// ShowError.
        /// </summary>
        private void ConfigurationToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (PopupDialogForm dataGridConfigurationDialog = new PopupDialogForm())
                {
                    DataGridConfigurationDisplay dataGridConfigurationControl = new DataGridConfigurationDisplay();

                    dataGridConfigurationControl.Initialize(context, configurationData.Clone());

                    dataGridConfigurationDialog.SetUserControl(dataGridConfigurationControl);

                    if (dataGridConfigurationDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // Copy rather than assignment keeps the same object that the event
                        // handlers and RequiredPIDs read.
                        configurationData.Copy(dataGridConfigurationControl.GetConfiguration());

                        OnRequiredPIDsChanged(EventArgs.Empty);
                        Application.DoEvents();
                        ResetDataGrid();

                        ThreadHelper.AsyncExecute(delegate
                        {
                            try
                            {
                                configurationData.Save(DataGridConfigurationFile);
                            }
                            catch (Exception ex)
                            {
                                ShowError(ex);
                            }
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// Cancel writes nothing, and any I/O or XML error is reported through ShowError.
        /// </summary>
        private void SaveDataGridToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (saveDataGrid.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    SaveUserDataGridFile(saveDataGrid.FileName);
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// Cancel leaves the grid untouched, and any error while reading the file is reported
        /// through ShowError.
        /// </summary>
        private void LoadDataGridToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (loadDataGrid.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    LoadUserDataGridFile(loadDataGrid.FileName);
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        #region IPIDReader Members

        /// <summary>
        /// Fired when the required PIDs from this object change. The PIDMonitor
        /// object listens for this event.
        /// </summary>
        public event EventHandler RequiredPIDsChanged;

        /// <summary>
        /// Raises the required PIDs changed event.
        /// </summary>
        /// <param name="e"></param>
        protected void OnRequiredPIDsChanged(EventArgs e)
        {
            // Copying the handler to a local first means a subscriber removed between the null
            // check and the call cannot cause a NullReferenceException.
            EventHandler handler = this.RequiredPIDsChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Property to enable/disable the refresh to occur.
        /// </summary>
        /// <remarks>
        /// When this method is enabled an event will be fired for required PIDs
        /// changing.
        /// <para>
        /// The PIDMonitor will reeveluate its list of required PIDs.
        /// </para>
        /// (See <see cref="RequiredPIDsChanged"/> and <see cref="RequiredPIDs"/>).
        /// </remarks>
        public bool PageActive
        {
            get
            {
                return this.pageActive;
            }
            set
            {
                // Setting the same value does nothing, so the monitor is told to re-read
                // RequiredPIDs only on a real change.
                if (this.pageActive != value)
                {
                    this.pageActive = value;

                    this.OnRequiredPIDsChanged(EventArgs.Empty);

                    // Handlers skip updates while the page is inactive. On becoming active,
                    // ResetBindings(false) makes the grid re-read every row's values; false means
                    // the item schema has not changed.
                    if (this.pageActive)
                    {
                        this.fulePIDResponses.ResetBindings(false);
                    }
                }
            }
        }

        /// <summary>
        /// Empties the grid and both row maps after a configuration change, so the rows are built
        /// again from the readings the new configuration selects.
        /// </summary>
        private void ResetDataGrid()
        {
            this.fulePIDResponses.SuspendBinding();
            try
            {
                this.fulePIDResponses.Clear();
                this.dataGridMap.Clear();
                this.fuelDataGridMap.Clear();
                this.saveDataGridToolStripButton.Enabled = false;
            }
            finally
            {
                this.fulePIDResponses.ResumeBinding();
            }
        }

        /// <summary>
        /// Returns the required PIDs used on this display.
        /// </summary>
        /// <remarks>
        /// Required PIDs are always provided if this object is associated with
        /// the PID loop.
        /// </remarks>
        public PID[] RequiredPIDs
        {
            get
            {
                // Returns null whenever nothing should be polled: when the page is inactive, or in
                // Simple mode while disconnected. Advanced mode returns the configuration's own
                // list even while disconnected.
                if (this.PageActive)
                {
                    if (this.configurationData.ConfigurationMode == App.Options.DetailLevel.Advanced)
                    {
                        return configurationData.GetRequiredPIDs();
                    }
                    else if (context.ScanTool.Connected)
                    {
                        List<PID> list = new List<PID>();

                        // AllSupportedSAEPIDs takes precedence over NumericSupportedSAEPIDs. With
                        // neither set, no SAE PIDs are added.
                        if (configurationData.SimpleConfigurationSettings.AllSupportedSAEPIDs)
                        {
                            list.AddRange(context.ScanTool.GetSupportedPIDs());
                        }
                        else if (configurationData.SimpleConfigurationSettings.NumericSupportedSAEPIDs)
                        {
                            list.AddRange(context.ScanTool.GetSupportedNumericPIDs());
                        }

                        if (configurationData.SimpleConfigurationSettings.CustomPIDs)
                        {
                            // Custom PIDs are added without a duplicate check, unlike the
                            // user-defined PIDs below.
                            list.AddRange(PID.Custom.All);
                        }

                        if (configurationData.SimpleConfigurationSettings.UserDefinedPIDs)
                        {
                            foreach (UserPID pid in UserPIDManager.GetPIDs())
                            {
                                // An active combination PID contributes the PIDs it needs, not
                                // itself, and an inactive one contributes nothing. Example: a
                                // supported list of A and B plus an active combination needing B
                                // and C gives A, B, C.
                                if (pid is CombinationUserPID)
                                {
                                    CombinationUserPID cPID = (CombinationUserPID)pid;

                                    if (cPID.IsActive)
                                    {
                                        PID[] requiredPIDs = cPID.GetRequiredPIDs();

                                        foreach (PID rPID in requiredPIDs)
                                        {
                                            if (!list.Contains(rPID))
                                            {
                                                list.Add(rPID);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Other user PIDs are added themselves, skipping any already
                                    // in the list.
                                    if (!list.Contains(pid))
                                    {
                                        list.Add(pid);
                                    }
                                }
                            }
                        }

                        return list.ToArray();
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // components holds the binding source created in InitializeComponent. It is disposed
            // only on an explicit Dispose call, not when disposing is false.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PIDMonitorData));
            System.Windows.Forms.DataGridViewCellStyle nameCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle valueCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle minimumCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle maximumCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle averageCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.dataGrid = new System.Windows.Forms.DataGridView();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitsColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minimumColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maximumColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.averageColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fulePIDResponses = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.saveDataGridToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.loadDataGridToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.configurationToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveDataGrid = new System.Windows.Forms.SaveFileDialog();
            this.loadDataGrid = new System.Windows.Forms.OpenFileDialog();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fulePIDResponses)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.ContentPanel.Controls.Add(this.dataGrid);
            resources.ApplyResources(this.toolStripContainer.ContentPanel, Resources.ToolStripContainerContentPanelName);
            resources.ApplyResources(this.toolStripContainer, Resources.ToolStripContainerName);
            this.toolStripContainer.Name = Resources.ToolStripContainerName;
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip);
            // 
            // dataGrid
            // 
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            this.dataGrid.AutoGenerateColumns = false;
            this.dataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGrid.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
            headerCellStyle.Font = new System.Drawing.Font(Resources.DataGridHeaderFontName, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid.ColumnHeadersDefaultCellStyle = headerCellStyle;
            resources.ApplyResources(this.dataGrid, Resources.DataGridControlName);
            this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumn,
            this.descriptionColumn,
            this.valueColumn,
            this.unitsColumn,
            this.minimumColumn,
            this.maximumColumn,
            this.averageColumn});
            this.dataGrid.DataSource = this.fulePIDResponses;
            this.dataGrid.MultiSelect = false;
            this.dataGrid.Name = Resources.DataGridControlName;
            this.dataGrid.ReadOnly = true;
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dataGrid.RowTemplate.Height = 25;
            this.dataGrid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGrid_ColumnHeaderMouseClick);
            // 
            // nameColumn
            // 
            this.nameColumn.DataPropertyName = Resources.NamePropertyName;
            nameCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.nameColumn.DefaultCellStyle = nameCellStyle;
            this.nameColumn.FillWeight = 30F;
            resources.ApplyResources(this.nameColumn, Resources.NameColumnName);
            this.nameColumn.Name = Resources.NameColumnName;
            this.nameColumn.ReadOnly = true;
            // 
            // descriptionColumn
            // 
            this.descriptionColumn.DataPropertyName = Resources.DescriptionPropertyName;
            resources.ApplyResources(this.descriptionColumn, Resources.DescriptionColumnName);
            this.descriptionColumn.Name = Resources.DescriptionColumnName;
            this.descriptionColumn.ReadOnly = true;
            // 
            // valueColumn
            // 
            this.valueColumn.DataPropertyName = Resources.ValuePropertyName;
            valueCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.valueColumn.DefaultCellStyle = valueCellStyle;
            this.valueColumn.FillWeight = 30F;
            resources.ApplyResources(this.valueColumn, Resources.ValueColumnName);
            this.valueColumn.Name = Resources.ValueColumnName;
            this.valueColumn.ReadOnly = true;
            // 
            // unitsColumn
            // 
            this.unitsColumn.DataPropertyName = Resources.UnitsPropertyName;
            this.unitsColumn.FillWeight = 30F;
            resources.ApplyResources(this.unitsColumn, Resources.UnitsColumnName);
            this.unitsColumn.Name = Resources.UnitsColumnName;
            this.unitsColumn.ReadOnly = true;
            // 
            // minimumColumn
            // 
            this.minimumColumn.DataPropertyName = Resources.MinimumColumnName;
            minimumCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.minimumColumn.DefaultCellStyle = minimumCellStyle;
            this.minimumColumn.FillWeight = 30F;
            resources.ApplyResources(this.minimumColumn, Resources.MinimumColumnName);
            this.minimumColumn.Name = Resources.MinimumColumnName;
            this.minimumColumn.ReadOnly = true;
            // 
            // maximumColumn
            // 
            this.maximumColumn.DataPropertyName = Resources.MaximumColumnName;
            maximumCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.maximumColumn.DefaultCellStyle = maximumCellStyle;
            this.maximumColumn.FillWeight = 30F;
            resources.ApplyResources(this.maximumColumn, Resources.MaximumColumnName);
            this.maximumColumn.Name = Resources.MaximumColumnName;
            this.maximumColumn.ReadOnly = true;
            // 
            // averageColumn
            // 
            this.averageColumn.DataPropertyName = Resources.AverageColumnName;
            averageCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.averageColumn.DefaultCellStyle = averageCellStyle;
            this.averageColumn.FillWeight = 30F;
            resources.ApplyResources(this.averageColumn, Resources.AverageColumnName);
            this.averageColumn.Name = Resources.AverageColumnName;
            this.averageColumn.ReadOnly = true;
            // 
            // fulePIDResponses
            // 
            this.fulePIDResponses.DataSource = typeof(DataGridMeasurement);
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, Resources.ToolStripName);
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveDataGridToolStripButton,
            this.loadDataGridToolStripButton,
            this.toolStripSeparator,
            this.configurationToolStripButton});
            this.toolStrip.Name = Resources.ToolStripName;
            this.toolStrip.Stretch = true;
            // 
            // saveDataGridToolStripButton
            // 
            resources.ApplyResources(this.saveDataGridToolStripButton, Resources.SaveDataGridButtonName);
            this.saveDataGridToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Save32x32;
            this.saveDataGridToolStripButton.Name = Resources.SaveDataGridButtonName;
            this.saveDataGridToolStripButton.Click += new System.EventHandler(this.SaveDataGridToolStripButton_Click);
            // 
            // loadDataGridToolStripButton
            // 
            this.loadDataGridToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Open32x32;
            resources.ApplyResources(this.loadDataGridToolStripButton, Resources.LoadDataGridButtonName);
            this.loadDataGridToolStripButton.Name = Resources.LoadDataGridButtonName;
            this.loadDataGridToolStripButton.Click += new System.EventHandler(this.LoadDataGridToolStripButton_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = Resources.ToolStripSeparatorName;
            resources.ApplyResources(this.toolStripSeparator, Resources.ToolStripSeparatorName);
            // 
            // configurationToolStripButton
            // 
            this.configurationToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.DataGridConfiguration32x32;
            resources.ApplyResources(this.configurationToolStripButton, Resources.ConfigurationButtonName);
            this.configurationToolStripButton.Name = Resources.ConfigurationButtonName;
            this.configurationToolStripButton.Click += new System.EventHandler(this.ConfigurationToolStripButton_Click);
            // 
            // PIDMonitorData
            // 
            resources.ApplyResources(this, Resources.ControlResourceName);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer);
            this.DoubleBuffered = true;
            this.Name = Resources.PIDMonitorDataName;
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fulePIDResponses)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
