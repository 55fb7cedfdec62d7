/*
 * Shows live PID measurements in a sortable, read-only grid, and lets the user save the rows to an
 * XML file, load them back and choose which PIDs the grid takes. Bind connects the control to a
 * host: it registers the control as a PID reader, loads the display settings and subscribes to
 * connection, response and playback events. Incoming responses pass the data-mode and settings
 * filter, then are marshalled to the UI thread and either update an existing row or add a new one.
 * RequiredPIDs tells the host what to poll, and RequiredPIDsChanged is raised whenever that answer
 * may have changed. Bind must run before activation, since RequiredPIDs and the event handlers use
 * the host and the settings it loads.
 */
using App.Text;
using Changes;
using DeviceListResources;
using Marshalling;
using WelmeBex.Resources.General;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using WelmeBex.OBD2;
using WelmeBex.OBD2.Plugins;
using WelmeBex.Utilities;
using DataGridMeasurement = WelmeBex.OBD2.Applications.DataGridMeasurement;
using DataGridConfiguration = WelmeBex.OBD2.Applications.DataGridConfiguration;
using DataGridConfigurationDisplay = WelmeBex.OBD2.Applications.DataGridConfigurationDisplay;
using PIDMeasurement = WelmeBex.OBD2.Applications.PIDMeasurement;

namespace App.Options
{
    public class PidGridControl : UserControl, IImageReceiver, IReadPIDs, WelmeBex.Resources.IApplyResources
    {
        /// <summary>
        /// Comparator used by the sort: a negative result puts the first item before the second, a
        /// positive result puts it after, and zero means a tie that falls through to the second
        /// comparator.
        /// </summary>
        private delegate int SorterCallback(DataGridMeasurement p1, DataGridMeasurement p2);

        private enum SortMethod
        {
            None,
            Name,
            Description
        }

        /// <summary>
        /// Written as the version attribute on save, and required to match exactly on load.
        /// </summary>
        private static readonly Version _dataFileVersion = new Version(2, 0);
        private static readonly string DataExtension = (string)StringDecoder.eqa();
        /// <summary>
        /// Open and save dialog filter, built by inserting DataExtension into the decoded format
        /// string.
        /// </summary>
        private static readonly string DataFileFilter = string.Format((string)StringDecoder.eqb(), DataExtension);

        /// <summary>
        /// Maps each live PID to its grid row, so a new response for a known PID updates that row
        /// in place instead of adding a duplicate. It holds only rows created from live responses
        /// and must be cleared or pruned whenever those rows leave _dgView.
        /// </summary>
        private readonly Dictionary<PID, PIDMeasurement> _ascendingLookup;
        /// <summary>
        /// Throttles grid repaints for in-place updates, and is constructed with 100.
        /// </summary>
        private readonly RefreshLimiter _syncTimer;
        /// <summary>
        /// Null until Bind calls LoadViewSettings, after which it is never null;
        /// OnConfigureDisplayClick copies into this same instance rather than replacing it.
        /// </summary>
        private DataGridConfiguration _viewSettings;
        private IHostContext _host;
        /// <summary>
        /// Sort state kept between header clicks; a click flips _isAscending or switches
        /// _sortMethod.
        /// </summary>
        private SortMethod _sortMethod;
        private bool _isAscending;
        /// <summary>
        /// Set only through SetActive; while false, responses are ignored and RequiredPIDs returns
        /// null.
        /// </summary>
        private bool _isInDataMode;

        private IContainer _components;
        private ToolStripContainer _toolStripContainer;
        private ToolStrip _toolStrip;
        private ToolStripButton _mnuSave;
        private ToolStripButton _mnuLoad;
        private ToolStripSeparator _toolStripSeparator;
        private ToolStripButton _mnuConfigurePIDDisplay;
        private SaveFileDialog _saveFileDialog;
        private OpenFileDialog _openFileDialog;
        private DataGridView dgPIDs;
        private BindingSource _dgView;
        private DataGridViewTextBoxColumn PIDColumn;
        private DataGridViewTextBoxColumn LabelColumn;
        private DataGridViewTextBoxColumn NameColumn;
        private DataGridViewTextBoxColumn ValueColumn;
        private DataGridViewTextBoxColumn UnitsColumn;
        private DataGridViewTextBoxColumn MinColumn;
        private DataGridViewTextBoxColumn MeanColumn;
        private DataGridViewTextBoxColumn MaxColumn;

        public event EventHandler RequiredPIDsChanged;

        public PidGridControl()
        {
            _ascendingLookup = new Dictionary<PID, PIDMeasurement>();
            // Creates the limiter before InitializeComponent; the grid's error handler is attached
            // after it, because dgPIDs does not exist before that call.
            _syncTimer = new RefreshLimiter(100);
            _isAscending = true;

            InitializeComponent();
            dgPIDs.DataError += dgPIDs_DataError;

            ApplyResourceStrings();
        }

        #region Public methods

        public void Receive(WelmeBex.OBD2.Applications.ColorTheme scheme)
        {
            this.BackColor = scheme.BackColor;
            WelmeBex.OBD2.Applications.Themer.RecurseControlColorTheme(this, scheme);
        }

        /// <summary>
        /// Must be called once before the control is activated. Each call subscribes the handlers
        /// again, so a second call would make them run twice.
        /// </summary>
        public void Bind(IHostContext host)
        {
            _host = host;
            _host.PidMonitor.RegisterPIDReader(this);
            LoadViewSettings();

            // Connection events arrive through an async lambda, so exceptions inside
            // OnDeviceChanged are caught there and not passed back to the event source.
            _host.ScanTool.ConnectionStatusChanged += async (sender, e) => await OnDeviceChanged(sender, e);
            _host.PidMonitor.NewPIDResponseArrived += new EventHandler<PIDResponseEventArgs>(OnDataChanged);
            _host.PidMonitor.Playback.RecordedPlaybackChanged += new EventHandler<RecordedDataPlayBackEventArgs>(OnDataCleared);

            // Setup loading and saving data menus to default path
            _saveFileDialog.InitialDirectory = DefaultPath;
            // The open dialog copies this default file name so that both dialogs start with the
            // same name.
            _saveFileDialog.FileName = (string)StringDecoder.eqh();
            _saveFileDialog.DefaultExt = DataExtension;
            _saveFileDialog.Filter = DataFileFilter;

            _openFileDialog.InitialDirectory = DefaultPath;
            _openFileDialog.FileName = _saveFileDialog.FileName;
            _openFileDialog.DefaultExt = DataExtension;
            _openFileDialog.Filter = DataFileFilter;
        }

        public void ApplyResourceStrings()
        {
            PIDColumn.HeaderText = Strings.PidText;
            NameColumn.HeaderText = Strings.DescriptionText;
            ValueColumn.HeaderText = Strings.ValueText;
            UnitsColumn.HeaderText = Strings.UnitsText;
            MinColumn.HeaderText = Strings.MinText;
            MeanColumn.HeaderText = Strings.MeanText;
            MaxColumn.HeaderText = Strings.MaxText;

            _mnuSave.Text = Strings.SaveText;
            _mnuLoad.Text = Strings.OpenText;
            _mnuConfigurePIDDisplay.Text = Strings.ConfigureText;
        }

        /// <summary>
        /// Asked by the host for the PIDs to poll. It returns null when data mode is off, and also
        /// in Simple mode while no scan tool is connected, because the supported lists come from
        /// the connected tool.
        /// </summary>
        public PID[] RequiredPIDs
        {
            get
            {
                if (_isInDataMode)
                {
                    // In Advanced mode the settings list the PIDs explicitly, whether or not a
                    // tool is connected.
                    if (_viewSettings.ConfigurationMode == DetailLevel.Advanced)
                    {
                        return _viewSettings.GetRequiredPIDs();
                    }

                    if (_host.ScanTool.Connected)
                    {
                        List<PID> items = new List<PID>();

                        // Only one SAE source is used: all supported PIDs take precedence over the
                        // numeric-only subset, and if neither flag is set no SAE PIDs are added.
                        if (_viewSettings.SimpleConfigurationSettings.AllSupportedSAEPIDs)
                        {
                            items.AddRange(_host.ScanTool.GetSupportedPIDs());
                        }
                        else if (_viewSettings.SimpleConfigurationSettings.NumericSupportedSAEPIDs)
                        {
                            items.AddRange(_host.ScanTool.GetSupportedNumericPIDs());
                        }

                        if (_viewSettings.SimpleConfigurationSettings.CustomPIDs)
                        {
                            items.AddRange(PID.Custom.All);
                        }

                        if (_viewSettings.SimpleConfigurationSettings.UserDefinedPIDs)
                        {
                            // Duplicate checks happen only for user-defined PIDs; the custom and
                            // plugin lists are appended as they are.
                            foreach (UserPID record in UserPIDManager.GetPIDs())
                            {
                                if (!items.Contains(record))
                                {
                                    items.Add(record);
                                }
                            }
                        }

                        if (_viewSettings.SimpleConfigurationSettings.PluginPIDs)
                        {
                            items.AddRange(PIDPluginManager.Plugins.Select(plugin => plugin.PID));
                        }

                        return items.ToArray();
                    }

                    return null;
                }

                return null;
            }
        }

        #endregion

        #region Protected, public and internal methods

        /// <summary>
        /// Does nothing when the state is unchanged, so repeated calls raise no extra events. It
        /// completes at once and always returns a finished task.
        /// </summary>
        internal Task SetActive(bool enabled)
        {
            if (_isInDataMode != enabled)
            {
                _isInDataMode = enabled;

                // Tells the host first, so polling follows the new state, and then rebinds the
                // grid so rows updated while inactive are redrawn.
                OnChanged(EventArgs.Empty);
                if (_isInDataMode)
                {
                    // Need to refresh data view when data mode begins
                    _dgView.ResetBindings(false);
                }
            }

            return Task.CompletedTask;
        }

        protected void OnChanged(EventArgs e)
        {
            RequiredPIDsChanged?.Invoke(this, e);
        }

        /// <summary>
        /// _components owns the BindingSource that InitializeComponent creates, so disposing it
        /// frees the binding as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && _components != null)
                _components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        private string SettingsFileName
        {
            get
            {
                // Builds the settings file path inside the host's application data directory,
                // formatting the decoded name with the configuration file extension.
                return Path.Combine(_host.ApplicationDataDirectory, string.Format((string)StringDecoder.eqi(), DataGridConfiguration.FileExtension));
            }
        }

        private string DefaultPath
        {
            get
            {
                // Creates the folder each time the property is read, so the dialogs never start in
                // a missing directory.
                string directory = Path.Combine(_host.MyDocumentsPath, (string)StringDecoder.eqh());
                FileUtility.CreateDirectory(directory);
                return directory;
            }
        }

        /// <summary>
        /// Reports exceptions through the host's error notifier
        /// </summary>
        /// <param name="ex"></param>
        private void HandleException(Exception ex)
        {
            _host.ErrorNotifier.DisplayError(ex);
        }

        /// <summary>
        /// Executes the specified code on the UI thread.
        /// </summary>
        /// <param name="code"></param>
        private void ExecuteOnUIThread(Action code)
        {
            // Until the control has a window handle, the action is dropped rather than queued, so
            // responses that arrive before the control is shown are lost. The call's result isn't
            // awaited, and the caller goes on at once.
            if (IsHandleCreated)
            {
                TaskRunner.RunOnUiThread(code);
            }
        }

        /// <summary>
        /// Removes all PIDs from the data grid which are not allowed by the current view settings.
        /// </summary>
        private void ConstrainToAvailablePIDs()
        {
            // Collects the rows first and removes them afterwards, because removing from _dgView
            // while the foreach enumerates it would break the enumeration.
            List<DataGridMeasurement> remove = new List<DataGridMeasurement>();

            foreach (DataGridMeasurement p in _dgView)
            {
                // Only rows built from live responses are checked; other measurement types, such
                // as rows loaded from a file, stay in the grid.
                if (p is PIDMeasurement pid)
                {
                    PID pd = pid.PIDResponse.PID;
                    if (!_viewSettings.Contains(pd))
                    {
                        remove.Add(p);
                        if (_ascendingLookup.ContainsKey(pd))
                        {
                            _ascendingLookup.Remove(pd);
                        }
                    }
                }
            }

            if (remove.Count > 0)
            {
                // Binding is suspended during the removals and resumed in finally, so the grid is
                // redrawn once and an exception can't leave it suspended.
                _dgView.SuspendBinding();
                try
                {
                    foreach (DataGridMeasurement p in remove)
                    {
                        _dgView.Remove(p);
                    }
                }
                finally
                {
                    _dgView.ResumeBinding();
                }
            }
        }

        /// <summary>
        /// Stores the grid's data to an XML file
        /// </summary>
        /// <param name="xmlFileName"></param>
        private void StoreDataToXml(string xmlFileName)
        {
            // FileMode.Create overwrites an existing file. The writer is closed inside the using
            // block so its buffered output is flushed before the stream is disposed.
            using (FileStream fs = new FileStream(xmlFileName, FileMode.Create))
            {
                XmlTextWriter writer = new XmlTextWriter(fs, System.Text.Encoding.UTF8)
                {
                    Formatting = Formatting.Indented,
                    Indentation = 2,
                    Namespaces = false
                };

                writer.WriteStartDocument();

                // Every row is serialised with the invariant culture, and its name is stored on
                // the root element, so the numbers in the file don't depend on the user's locale.
                var c = System.Globalization.CultureInfo.InvariantCulture;
                writer.WriteStartElement((string)StringDecoder.dxh());
                writer.WriteAttributeString((string)StringDecoder.DecodeText242(), c.Name);
                writer.WriteAttributeString((string)StringDecoder.DecodeText243(), _dataFileVersion.ToString());

                foreach (DataGridMeasurement p in _dgView)
                {
                    writer.WriteStartElement((string)StringDecoder.eql());
                    p.ToXml(writer, c);
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();

                writer.Close();
            }
        }

        /// <summary>
        /// Loads XML data into the data grid
        /// </summary>
        /// <param name="xmlFileName"></param>
        private void LoadDataFromXml(string xmlFileName)
        {
            using (FileStream fs = new FileStream(xmlFileName, FileMode.Open, FileAccess.Read))
            {
                XmlDocument xdoc = new XmlDocument();
                // With no resolver, the document's external references are not fetched while it
                // loads.
                xdoc.XmlResolver = null;
                xdoc.Load(fs);

                XmlElement xe = xdoc[(string)StringDecoder.dxh()];
                // If the root element is missing, the method returns without touching the grid.
                if (xe != null)
                {
                    _dgView.SuspendBinding();
                    try
                    {
                        // The grid is cleared before the version check, so a file with the wrong
                        // version leaves the grid empty after the error message.
                        _dgView.Clear();

                        var c = System.Globalization.CultureInfo.GetCultureInfo(xe.Attributes[(string)StringDecoder.DecodeText242()].Value);
                        var versionAttr = xe.Attributes[(string)StringDecoder.DecodeText243()];
                        // Version equality compares every component. For example, "2.0" parses
                        // equal to _dataFileVersion, but "2.0.0" has a build part of 0 where
                        // _dataFileVersion has none, so it is rejected.
                        if (versionAttr == null || Version.Parse(versionAttr.Value) != _dataFileVersion)
                        {
                            MessageBox.Show(this, (string)StringDecoder.eqj(), (string)StringDecoder.eqk(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        foreach (XmlNode p in xe.SelectNodes((string)StringDecoder.eql()))
                        {
                            DataGridMeasurement pid = DataGridMeasurement.FromXml(p, c, _host.ScanTool);
                            // Entries that FromXml can't turn into a measurement come back null
                            // and are skipped.
                            if (pid != null)
                            {
                                _dgView.Add(pid);
                            }
                        }

                        // Save is enabled only when at least one row was loaded.
                        _mnuSave.Enabled = _dgView.Count > 0;
                    }
                    finally
                    {
                        _dgView.ResumeBinding();
                    }
                }
            }
        }

        /// <summary>
        /// A missing, unreadable or invalid settings file never stops Bind: any exception is
        /// swallowed and default settings are used instead.
        /// </summary>
        private void LoadViewSettings()
        {
            try
            {
                string xmlFileName = SettingsFileName;
                if (File.Exists(xmlFileName))
                {
                    _viewSettings = DataGridConfiguration.Load(xmlFileName);
                }
            }
            catch { }

            if (_viewSettings == null)
            {
                _viewSettings = new DataGridConfiguration();
            }
        }

        private void SaveViewSettings()
        {
            _viewSettings.Save(SettingsFileName);
        }

        private void ClearEntries()
        {
            _dgView.Clear();
            _ascendingLookup.Clear();
        }

        /// <summary>
        /// Runs on the UI thread, through ExecuteOnUIThread. For a known PID it swaps the response
        /// into the existing row and repaints only when data mode is on and the limiter allows it.
        /// A new PID is added to both the lookup and _dgView, and Save is enabled.
        /// </summary>
        private void UpsertResponse(PIDResponseEventArgs e)
        {
            try
            {
                if (_ascendingLookup.ContainsKey(e.PIDResponse.PID))
                {
                    _ascendingLookup[e.PIDResponse.PID].PIDResponse = e.PIDResponse;
                    if (_isInDataMode && _syncTimer.ShouldRefresh)
                    {
                        dgPIDs.Refresh();
                    }
                }
                else
                {
                    PIDMeasurement element = new PIDMeasurement(e.PIDResponse);
                    _ascendingLookup.Add(e.PIDResponse.PID, element);
                    _dgView.SuspendBinding();
                    _dgView.Add(element);
                    _dgView.ResumeBinding();
                    _mnuSave.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        #region Sorting

        /// <summary>
        /// Suspends binding around the reorder so the grid doesn't redraw after every swap.
        /// SortMethod.None leaves the current order as it is.
        /// </summary>
        private void Sort(SortMethod sortBy)
        {
            _dgView.SuspendBinding();
            try
            {
                switch (sortBy)
                {
                    case SortMethod.None:
                        break; // do nothing

                    case SortMethod.Name:
                        {
                            // Name sorts by name and breaks ties by description; Description
                            // reverses that order.
                            SorterCallback c1 = DataGridMeasurement.CompareByName;
                            SorterCallback c2 = DataGridMeasurement.CompareByDescription;

                            PerformGeneralSort(c1, c2);
                        }
                        break;

                    case SortMethod.Description:
                        {
                            SorterCallback c1 = DataGridMeasurement.CompareByDescription;
                            SorterCallback c2 = DataGridMeasurement.CompareByName;

                            PerformGeneralSort(c1, c2);

                        }
                        break;
                }
            }
            finally
            {
                _dgView.ResumeBinding();
            }
        }

        /// <summary>
        /// Sorts _dgView.List in place with a pairwise exchange sort: the item at i1 is compared
        /// with each later item and swapped whenever the later one should come first. That means
        /// n(n-1)/2 comparisons, for example 45 for 10 rows. Example, ascending: if p1's name
        /// compares greater than p2's, comp is positive and the two are swapped; if the names tie,
        /// the description comparison decides.
        /// </summary>
        private void PerformGeneralSort(SorterCallback c1, SorterCallback c2)
        {
            int n = _dgView.List.Count;

            for (int i1 = 0; i1 < n; i1++)
            {
                for (int i2 = i1 + 1; i2 < n; i2++)
                {
                    // Both items are read again on each pass because an earlier swap may have
                    // changed the item at i1.
                    DataGridMeasurement p1 = (DataGridMeasurement)_dgView.List[i1];
                    DataGridMeasurement p2 = (DataGridMeasurement)_dgView.List[i2];

                    int comp = c1(p1, p2);

                    if (_isAscending)
                    {
                        if ((comp > 0) || ((comp == 0 && c2(p1, p2) > 0)))
                        {
                            _dgView.List[i2] = p1;
                            _dgView.List[i1] = p2;
                        }
                    }
                    else // descending
                    {
                        if ((comp < 0) || ((comp == 0 && c2(p1, p2) < 0)))
                        {
                            _dgView.List[i2] = p1;
                            _dgView.List[i1] = p2;
                        }
                    }
                }
            }
        }

        #endregion

        #region eventhandlers

        private void dgPIDs_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            HandleException(e.Exception);
            // Stops the grid from throwing its own dialog or exception after the error has been
            // reported.
            e.ThrowException = false;
        }

        /// <summary>
        /// On connect, all rows and their lookup entries are cleared so values from an earlier
        /// session aren't mixed in. Loading a file is allowed only while disconnected.
        /// </summary>
        private async Task OnDeviceChanged(object sender, ConnectionStatusChangedEventArgs e)
        {
            try
            {
                await TaskRunner.RunOnUiThread(() =>
                {
                    if (e.Connected)
                    {
                        _dgView.Clear();
                        _ascendingLookup.Clear();
                    }

                    _mnuLoad.Enabled = !e.Connected;
                });

                // In Simple mode the required PIDs depend on what the newly connected tool
                // supports, so the host is told to ask again. The event is raised on a pool
                // thread, so its handlers do not run on the UI thread.
                if (e.Connected && _isInDataMode && _viewSettings.ConfigurationMode == DetailLevel.Simple)
                {
                    await Task.Run(() => OnChanged(EventArgs.Empty));
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private void OnDataChanged(object sender, PIDResponseEventArgs e)
        {
            try
            {
                // Filters on the event's thread before marshalling, so responses for PIDs outside
                // the current settings never reach the UI thread.
                if (_isInDataMode && _viewSettings.Contains(e.PIDResponse.PID))
                {
                    ExecuteOnUIThread(() => UpsertResponse(e));
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private async void OnDataCleared(object sender, RecordedDataPlayBackEventArgs e)
        {
            try
            {
                // Clears only when playback is running and the previous state equals the default
                // value of PlaybackState.
                if (e.PlaybackRunning &&
                    e.LastPlaybackState == default(PlaybackState))
                {
                    await TaskRunner.RunOnUiThread(ClearEntries);
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Figure out where in the sorting cycle we should be
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgPIDs_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only header indexes 0 and 2 sort; clicks on any other column are ignored.
                // Clicking the column already sorted flips the direction, while switching to the
                // other column keeps the current direction.
                switch (e.ColumnIndex)
                {
                    // Example: with Name ascending, clicking column 0 sorts by Name descending,
                    // and a following click on column 2 sorts by Description, still descending.
                    case 0: // name
                        if (_sortMethod == SortMethod.Name)
                        {
                            _isAscending = !_isAscending;
                        }
                        else
                        {
                            _sortMethod = SortMethod.Name;
                        }

                        Sort(_sortMethod);
                        break;

                    case 2: // description
                        if (_sortMethod == SortMethod.Description)
                        {
                            _isAscending = !_isAscending;
                        }
                        else
                        {
                            _sortMethod = SortMethod.Description;
                        }

                        Sort(_sortMethod);
                        break;
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Reload view settings from disk
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnReloadSettings(object sender, EventArgs e)
        {
            try
            {
                LoadViewSettings();
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private void OnSaveDataClick(object sender, EventArgs e)
        {
            try
            {
                if (_saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    StoreDataToXml(_saveFileDialog.FileName);
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private void OnLoadDataClick(object sender, EventArgs e)
        {
            try
            {
                if (_openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    LoadDataFromXml(_openFileDialog.FileName);
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private async void OnConfigureDisplayClick(object sender, EventArgs e)
        {
            try
            {
                using (var warningForm = new WelmeBex.PopupDialogForm())
                {
                    var settingsForm = new DataGridConfigurationDisplay();
                    // The dialog edits a clone, so cancelling leaves the current settings
                    // untouched.
                    settingsForm.Initialize(_host, _viewSettings.Clone());
                    warningForm.SetUserControl(settingsForm);
                    if (warningForm.ShowDialog(this) == DialogResult.OK)
                    {
                        // Copying into the existing object keeps the same _viewSettings instance.
                        _viewSettings.Copy(settingsForm.GetConfiguration());

                        // The host is told first so polling stops for removed PIDs. DoEvents then
                        // lets pending UI messages run before the grid rows for those PIDs are
                        // pruned.
                        OnChanged(EventArgs.Empty);
                        System.Windows.Forms.Application.DoEvents();
                        ConstrainToAvailablePIDs();

                        // The settings file is written on a pool thread so the UI stays
                        // responsive, and exceptions from the write are caught below.
                        await Task.Run(SaveViewSettings);
                    }
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Builds the layout: a tool strip with Save, Load and Configure above a grid that fills
        /// the control. The grid is read-only, with no row headers and no user-added rows, and has
        /// fixed columns bound by property name. Its data comes from _dgView, whose data source is
        /// the DataGridMeasurement type, so the rows are measurement objects. Save starts disabled
        /// and is enabled only once rows exist. Header clicks go to the sort handler, and the
        /// column order sets the indexes that handler checks.
        /// </summary>
        private void InitializeComponent()
        {
            _components = new Container();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle pidCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle valueCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle minCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle meanCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle maxCellStyle = new DataGridViewCellStyle();
            _toolStripContainer = new ToolStripContainer();
            _toolStrip = new ToolStrip();
            _mnuSave = new ToolStripButton();
            _mnuLoad = new ToolStripButton();
            _toolStripSeparator = new ToolStripSeparator();
            _mnuConfigurePIDDisplay = new ToolStripButton();
            _saveFileDialog = new SaveFileDialog();
            _openFileDialog = new OpenFileDialog();
            dgPIDs = new DataGridView();
            _dgView = new BindingSource(_components);
            PIDColumn = new DataGridViewTextBoxColumn();
            LabelColumn = new DataGridViewTextBoxColumn();
            NameColumn = new DataGridViewTextBoxColumn();
            ValueColumn = new DataGridViewTextBoxColumn();
            UnitsColumn = new DataGridViewTextBoxColumn();
            MinColumn = new DataGridViewTextBoxColumn();
            MeanColumn = new DataGridViewTextBoxColumn();
            MaxColumn = new DataGridViewTextBoxColumn();
            _toolStripContainer.ContentPanel.SuspendLayout();
            _toolStripContainer.TopToolStripPanel.SuspendLayout();
            _toolStripContainer.SuspendLayout();
            _toolStrip.SuspendLayout();
            ((ISupportInitialize)dgPIDs).BeginInit();
            ((ISupportInitialize)_dgView).BeginInit();
            SuspendLayout();
            //
            // _toolStripContainer
            //
            _toolStripContainer.ContentPanel.Controls.Add(dgPIDs);
            _toolStripContainer.ContentPanel.Margin = new Padding(6);
            _toolStripContainer.ContentPanel.Size = new Size(1188, 586);
            _toolStripContainer.Dock = DockStyle.Fill;
            _toolStripContainer.Location = new Point(0, 0);
            _toolStripContainer.Margin = new Padding(6);
            _toolStripContainer.Name = (string)StringDecoder.DecodeText069();
            _toolStripContainer.Size = new Size(1188, 625);
            _toolStripContainer.TabIndex = 1;
            _toolStripContainer.TopToolStripPanel.Controls.Add(_toolStrip);
            //
            // _toolStrip
            //
            _toolStrip.Dock = DockStyle.None;
            _toolStrip.ImageScalingSize = new Size(32, 32);
            _toolStrip.Items.AddRange(new ToolStripItem[] { _mnuSave, _mnuLoad, _toolStripSeparator, _mnuConfigurePIDDisplay });
            _toolStrip.Location = new Point(0, 0);
            _toolStrip.Name = (string)StringDecoder.DecodeText071();
            _toolStrip.Size = new Size(1188, 39);
            _toolStrip.Stretch = true;
            _toolStrip.TabIndex = 0;
            //
            // _mnuSave
            //
            _mnuSave.Enabled = false;
            _mnuSave.Image = ImageResources.Bitmap152;
            _mnuSave.ImageTransparentColor = Color.Magenta;
            _mnuSave.Name = (string)StringDecoder.eqc();
            _mnuSave.Size = new Size(101, 36);
            _mnuSave.Text = (string)StringDecoder.DecodeText259();
            _mnuSave.Click += new EventHandler(OnSaveDataClick);
            //
            // _mnuLoad
            //
            _mnuLoad.Image = ImageResources.Bitmap113;
            _mnuLoad.ImageTransparentColor = Color.Magenta;
            _mnuLoad.Name = (string)StringDecoder.ead();
            _mnuLoad.Size = new Size(110, 36);
            _mnuLoad.Text = (string)StringDecoder.DecodeText261();
            _mnuLoad.Click += new EventHandler(OnLoadDataClick);
            //
            // _toolStripSeparator
            //
            _toolStripSeparator.Name = (string)StringDecoder.DecodeText076();
            _toolStripSeparator.Size = new Size(6, 39);
            //
            // _mnuConfigurePIDDisplay
            //
            _mnuConfigurePIDDisplay.Image = ImageResources.Bitmap038;
            _mnuConfigurePIDDisplay.ImageTransparentColor = Color.Magenta;
            _mnuConfigurePIDDisplay.Name = (string)StringDecoder.eqd();
            _mnuConfigurePIDDisplay.Size = new Size(157, 36);
            _mnuConfigurePIDDisplay.Text = (string)StringDecoder.eqe();
            _mnuConfigurePIDDisplay.Click += new EventHandler(OnConfigureDisplayClick);
            //
            // dgPIDs
            //
            dgPIDs.AllowUserToAddRows = false;
            dgPIDs.AllowUserToDeleteRows = false;
            dgPIDs.AutoGenerateColumns = false;
            dgPIDs.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgPIDs.BackgroundColor = Color.WhiteSmoke;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font((string)StringDecoder.DecodeText026(), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            dgPIDs.ColumnHeadersDefaultCellStyle = headerStyle;
            dgPIDs.ColumnHeadersHeight = 26;
            dgPIDs.Columns.AddRange(new DataGridViewColumn[] { PIDColumn, LabelColumn, NameColumn, ValueColumn, UnitsColumn, MinColumn, MeanColumn, MaxColumn });
            dgPIDs.DataSource = _dgView;
            dgPIDs.Dock = DockStyle.Fill;
            dgPIDs.Location = new Point(0, 0);
            dgPIDs.Margin = new Padding(6);
            dgPIDs.MultiSelect = false;
            dgPIDs.Name = (string)StringDecoder.DecodeText009();
            dgPIDs.ReadOnly = true;
            dgPIDs.RowHeadersVisible = false;
            dgPIDs.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            dgPIDs.RowTemplate.Height = 25;
            dgPIDs.Size = new Size(1188, 586);
            dgPIDs.TabIndex = 0;
            dgPIDs.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(dgPIDs_ColumnHeaderMouseClick);
            //
            // _dgView
            //
            _dgView.DataSource = typeof(DataGridMeasurement);
            //
            // PIDColumn
            //
            PIDColumn.DataPropertyName = (string)StringDecoder.DecodeText014();
            pidCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            PIDColumn.DefaultCellStyle = pidCellStyle;
            PIDColumn.FillWeight = 30f;
            PIDColumn.HeaderText = (string)StringDecoder.DecodeText111();
            PIDColumn.Name = (string)StringDecoder.DecodeText015();
            PIDColumn.ReadOnly = true;
            //
            // LabelColumn
            //
            LabelColumn.DataPropertyName = (string)StringDecoder.enc();
            LabelColumn.FillWeight = 30f;
            LabelColumn.HeaderText = (string)StringDecoder.enc();
            LabelColumn.Name = (string)StringDecoder.end();
            LabelColumn.ReadOnly = true;
            //
            // NameColumn
            //
            NameColumn.DataPropertyName = (string)StringDecoder.DecodeText113();
            NameColumn.HeaderText = (string)StringDecoder.DecodeText113();
            NameColumn.Name = (string)StringDecoder.DecodeText210();
            NameColumn.ReadOnly = true;
            //
            // ValueColumn
            //
            ValueColumn.DataPropertyName = (string)StringDecoder.dsw();
            valueCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            ValueColumn.DefaultCellStyle = valueCellStyle;
            ValueColumn.FillWeight = 30f;
            ValueColumn.HeaderText = (string)StringDecoder.dsw();
            ValueColumn.Name = (string)StringDecoder.dsx();
            ValueColumn.ReadOnly = true;
            //
            // UnitsColumn
            //
            UnitsColumn.DataPropertyName = (string)StringDecoder.DecodeText123();
            UnitsColumn.FillWeight = 30f;
            UnitsColumn.HeaderText = (string)StringDecoder.DecodeText123();
            UnitsColumn.Name = (string)StringDecoder.eqf();
            UnitsColumn.ReadOnly = true;
            //
            // MinColumn
            //
            MinColumn.DataPropertyName = (string)StringDecoder.ebm();
            minCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            MinColumn.DefaultCellStyle = minCellStyle;
            MinColumn.FillWeight = 30f;
            MinColumn.HeaderText = (string)StringDecoder.ebm();
            MinColumn.Name = (string)StringDecoder.ebm();
            MinColumn.ReadOnly = true;
            //
            // MeanColumn
            //
            MeanColumn.DataPropertyName = (string)StringDecoder.ejm();
            meanCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            MeanColumn.DefaultCellStyle = meanCellStyle;
            MeanColumn.FillWeight = 30f;
            MeanColumn.HeaderText = (string)StringDecoder.ejm();
            MeanColumn.Name = (string)StringDecoder.ejm();
            MeanColumn.ReadOnly = true;
            //
            // MaxColumn
            //
            MaxColumn.DataPropertyName = (string)StringDecoder.ebn();
            maxCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            MaxColumn.DefaultCellStyle = maxCellStyle;
            MaxColumn.FillWeight = 30f;
            MaxColumn.HeaderText = (string)StringDecoder.ebn();
            MaxColumn.Name = (string)StringDecoder.ebn();
            MaxColumn.ReadOnly = true;
            //
            // PidGridControl
            //
            AutoScaleDimensions = new SizeF(12f, 25f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_toolStripContainer);
            DoubleBuffered = true;
            Margin = new Padding(6);
            Name = (string)StringDecoder.eqg();
            Size = new Size(1188, 625);
            _toolStripContainer.ContentPanel.ResumeLayout(false);
            _toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            _toolStripContainer.TopToolStripPanel.PerformLayout();
            _toolStripContainer.ResumeLayout(false);
            _toolStripContainer.PerformLayout();
            _toolStrip.ResumeLayout(false);
            _toolStrip.PerformLayout();
            ((ISupportInitialize)dgPIDs).EndInit();
            ((ISupportInitialize)_dgView).EndInit();
            ResumeLayout(false);
        }
    }
}
