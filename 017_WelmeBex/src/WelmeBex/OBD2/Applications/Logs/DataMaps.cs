/*
 * Hosts one tab per saved data map setup, each holding a DataMapView, and acts as the PID reader
 * for whichever tab is selected. The setups are loaded lazily the first time PageActive turns
 * true. At that point the control also registers itself with the PID monitor. Toolbar handlers
 * add, edit, delete or clear setups through DataMapConfigurationManager and the setups' own Save
 * and Delete. Tab changes and activation changes go through EnableCollection so that at most the
 * selected view collects, and they raise RequiredPIDsChanged so the monitor re-reads RequiredPIDs.
 * The statistic combo box and statisticalValuesTable share one index order.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WelmeBex.Common;
using WelmeBex.Interfaces;
using WelmeBex.Interfaces.Plotting;
using WelmeBex.Utilities;

///<summary>Namespace for log classes.</summary>
namespace WelmeBex.OBD2.Applications.Logs
{
  using WelmeBex.OBD2.Applications.Properties;
  ///<summary>Wrapper for managing DataMapView instances.</summary>
  public partial class DataMaps : UserControl, IReadPIDs, ISupportColorThemes
  {
    /// <summary>Default constructor.</summary>
    public DataMaps()
    {
      InitializeComponent();
    }

    #region Private Fields and Properties

    private const string MapsDirectoryName = "map";
    private IContext _context;
    /// <summary>
    /// Holds the VIN of the recording being played back, and is null when no playback runs.
    /// </summary>
    private string _currentVIN;
    /// <summary>
    /// Set once, on the first activation, so that setups are loaded and the reader is registered
    /// only one time.
    /// </summary>
    private bool _initialized;
    /// <summary>
    /// Mirrors PageActive and decides whether the selected view collects and whether any PIDs are
    /// requested.
    /// </summary>
    private bool _active;
    /// <summary>Table of statistical values.</summary>
    public StatisticalValue[] statisticalValuesTable;

    private string MapsDirectory
    {
      get
      {
        string dir = Path.Combine(_context.MyDocumentsPath, MapsDirectoryName);
        DirectoryInfo dirInfo = new DirectoryInfo(dir);
        if(!dirInfo.Exists)
        {
          dirInfo.Create();
          FileUtility.SetFolderPermissions(dirInfo);
        }
        return dir;
      }
    }


    /// <summary>Return the open configuration.</summary>
    private DataMapConfiguration ActiveDataMapConfiguration
    {
      get
      {
        DataMapView dataMapView = ActiveDataMapViewer;
        return (dataMapView == null) ? null : dataMapView.Configuration;
      }
    }

    private DataMapView ActiveDataMapViewer
    {
      get
      {
        // The empty-tab check returns null before SelectedTab is read, so callers only have to
        // test for a null view.
        if(_tabControl.TabPages.Count == 0) return null;
        TabPage selectedTab = _tabControl.SelectedTab;
        return (selectedTab == null) ? null : GetDataMapViewer(selectedTab);
      } // get
    } // ActiveDataMapViewer

    #endregion

    #region Public Methods

    /// <summary>Public interface to Initialize.</summary>
    public void Initialize(IContext context)
    {
      _context = context;
      // Forces the window handle to exist before the events below are subscribed, since their
      // handlers run through ThreadHelper.SyncExecute against this control.
      CreateHandle();
      _statisticalValueComboBox.BeginUpdate();
      try
      {
        _statisticalValueComboBox.Items.Clear();
        // The combo items are added in the order of this array, so a combo index and an array
        // index always name the same statistic.
        statisticalValuesTable = (StatisticalValue[])Enum.GetValues(typeof(StatisticalValue));
        foreach(StatisticalValue statisticalValue in statisticalValuesTable)
        {
          int index = _statisticalValueComboBox.Items.Add(WelmeBex.Resources.ResourceUtilities.GetDescription(statisticalValue));
          // Setting the selection fires the combo handler, which reads _context; that is why
          // _context is assigned first. No tabs exist yet, so no view is changed.
          if(statisticalValue == StatisticalValue.Minimum) _statisticalValueComboBox.SelectedIndex = index;
        } // foreach
      } // try
      finally
      {
        _statisticalValueComboBox.EndUpdate();
      } // finally

      _context.ScanTool.ConnectionStatusChanged += HandleConnectionStatusChanged;
      _context.PidMonitor.Playback.RecordedPlaybackChanged += HandleRecordedPlaybackChanged;
    } // Initialize

    /// <summary>Sets the color mode to default (bright) or alternate (dark).</summary>
    /// <param name="theme">UI display theme.</param>
    public void SetColorMode(ColorTheme theme)
    {
      Themer.SetControlColorTheme(_contentStrip.TopToolStripPanel, theme);
      // Only the top tool strip panel follows the theme, while the control's own fore color stays
      // black whatever theme is given.
      ForeColor = Color.Black;
    } // SetColorMode

    /// <summary>Return the data map display hosted on a tab page.</summary>
    private DataMapView GetDataMapViewer(TabPage tabPage)
    {
      // Relies on AddDataMapViewer placing the view as the page's first control. An empty page, or
      // one whose first control is another type, yields null.
      return (tabPage.Controls.Count == 0) ?
        null : (tabPage.Controls[0] as DataMapView);
    } // GetDataMapViewer

    /// <summary>Create a new data map display and add it to the list of tabs.</summary>
    /// <param name="configuration">Saved configuration for initializing the display.</param>
    private TabPage AddDataMapViewer(DataMapConfiguration configuration)
    {
      DataMapView display = new DataMapView();
      display.Initialize(_context, configuration);
      display.Dock = DockStyle.Fill;
      TabPage tabPage = new TabPage(configuration.Name);
      tabPage.Controls.Add(display);
      // Adding the page does not select it. Callers that want the new map shown set SelectedTab
      // themselves.
      _tabControl.TabPages.Add(tabPage);
      return tabPage;
    } // AddDataMapViewer

    private void DisplayError(Exception ex)
    {
      _context.StatusDisplay.DisplayError(ex);
    } // DisplayError

    /// <summary>Get the VIN number, if available.</summary>
    private string GetVin()
    {
      string vin = null;
      if(_context.ScanTool.Connected)
      {
        vin = _context.ScanTool.ReadVINNumber();
      }
      else if(_context.PidMonitor.Playback.IsPlaybackActive)
      {
        vin = _currentVIN;
      } // if 
      return vin;
    } // GetVIN

    /// <summary>Set the current display to record data.</summary>
    private void EnableCollection()
    {
      DataMapView activeDataMapViewer = ActiveDataMapViewer;
      if(activeDataMapViewer != null)
      {
        // Only the selected view follows the page's active state. Every other view is switched
        // off, so at most one map collects at a time. With no selected view, nothing changes.
        activeDataMapViewer.IsCollecting = _active;
        foreach(TabPage tabPage in _tabControl.TabPages)
        {
          DataMapView dataMapView = GetDataMapViewer(tabPage);
          if(dataMapView != null && dataMapView != activeDataMapViewer)
          {
            dataMapView.IsCollecting = false;
          } // if
        } // foreach
      } // if
    } // EnableCollection

    #endregion

    #region Event Handlers

    /// <summary>Handle connection events.</summary>
    private void HandleConnectionStatusChanged(object sender, ConnectionStatusChangedEventArgs e)
    {
      ThreadHelper.SyncExecute(this, delegate
      {
        try
        {
          // Editing a setup is blocked while a scan tool is connected.
          _editConfigurationToolStripButton.Enabled = !e.Connected;
        }
        catch(Exception ex)
        {
          DisplayError(ex);
        }
      });
    } // HandleConnectionStatusChanged

    /// <summary>Occurs when playback changes.</summary>
    private void HandleRecordedPlaybackChanged(object sender, RecordedDataPlayBackEventArgs e)
    {
      ThreadHelper.SyncExecute(this, delegate
      {
        try
        {
          // Check if we are not connected
          _editConfigurationToolStripButton.Enabled = !e.PlaybackRunning && !_context.ScanTool.Connected;
          // Keeps the VIN of the recording that is playing and drops it when playback stops.
          _currentVIN = (e.PlaybackRunning) ? e.VehicleIdentifier.VIN : null;
        }
        catch(Exception ex)
        {
          DisplayError(ex);
        }
      });
    } // HandleRecordedPlaybackChanged

    /// <summary>Occurs when user wants to edit the active data map.</summary>
    private void HandleEditConfigurationToolStripButtonClick(object sender, EventArgs e)
    {
      try
      {
        _context.StatusDisplay.ClearError();
        if(_tabControl.TabPages.Count == 0) return;

        // Look up the current dashboard configuration.
        TabPage selectedTab = _tabControl.SelectedTab;
        if(selectedTab == null) return;
        DataMapView dataMapViewer = GetDataMapViewer(selectedTab);

        if(dataMapViewer != null)
        {
          using(PopupDialogForm form = new PopupDialogForm())
          {
            DataMapConfigurationDisplay configurationDisplay = new DataMapConfigurationDisplay();
            // The dialog works on a clone, so cancelling leaves the view's live configuration
            // untouched.
            configurationDisplay.Initialize(_context, dataMapViewer.Configuration.Clone());
            form.SetUserControl(configurationDisplay);
            if(form.ShowDialog(this) == DialogResult.OK)
            {
              // Check to make sure they want to abandon existing data.
              if(!dataMapViewer.IsEmpty)
              {
                DialogResult result = MessageBox.Show(this,
                  Resources.DataMapDataWillBeLostPrompt, Resources.DoYouWantToContinueQuestion,
                  MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if(result == DialogResult.No) return;
              } // if

              DataMapConfiguration newConfiguration = configurationDisplay.GetConfiguration();
              // The new setup is saved before the old one is deleted. With a rename, the old-named
              // entry is removed only once the new one exists, and with the same name no delete
              // happens at all.
              newConfiguration.Save();
              if(newConfiguration.Name != dataMapViewer.Configuration.Name)
              {
                selectedTab.Text = newConfiguration.Name;
                dataMapViewer.Configuration.Delete();
              } // if
              // The manager's list takes the edited setup in the old one's place, so name checks
              // see the current names.
              DataMapConfigurationManager.ReplaceConfiguration(dataMapViewer.Configuration, newConfiguration);
              dataMapViewer.Configuration = newConfiguration;
              // The edited setup may carry a different statistic, so the combo is moved to match.
              // Setting it re-runs the combo handler, which writes the same value back to the
              // view.
              _statisticalValueComboBox.SelectedIndex = Array.IndexOf(statisticalValuesTable, dataMapViewer.StatisticalValue);
            } // if
          } // using
        } // if
      } // try
      catch(Exception ex)
      {
        DisplayError(ex);
      } // catch
    } // HandleEditConfigurationToolStripButtonClick

    /// <summary>Occurs when user wants to add a new data map configuration.</summary>
    private void HandleAddConfigurationToolStripButtonClick(object sender, EventArgs e)
    {
      try
      {
        _context.StatusDisplay.ClearError();
        DataMapConfiguration configuration = DataMapConfiguration.Default;
        // Adjusts the default's name so that it does not clash with an existing setup before the
        // user sees it.
        DataMapConfigurationManager.EnsureUniqueName(configuration);

        using(PopupDialogForm form = new PopupDialogForm())
        {
          DataMapConfigurationDisplay configurationDisplay = new DataMapConfigurationDisplay();
          configurationDisplay.Initialize(_context, configuration);
          form.SetUserControl(configurationDisplay);
          if(form.ShowDialog(this) == DialogResult.OK)
          {
            configuration = configurationDisplay.GetConfiguration();
            DataMapConfigurationManager.AddConfiguration(configuration);
            TabPage tabPage = AddDataMapViewer(configuration);
            // Selecting the new tab fires the tab handler, which gives the new map collection and
            // refreshes the required PIDs.
            _tabControl.SelectedTab = tabPage;
          } // if
        } // using
      } // try
      catch(Exception ex)
      {
        DisplayError(ex);
      } // catch
    } // HandleAddConfigurationToolStripButtonClick

    /// <summary>Occurs when user wants to delete the data map.</summary>
    private void HandleDeleteConfigurationToolStripButtonClick(object sender, EventArgs e)
    {
      try
      {
        _context.StatusDisplay.ClearError();
        DataMapView dataMapViewer = ActiveDataMapViewer;
        if(dataMapViewer != null)
        {
          DataMapConfiguration dataMapConfiguration = dataMapViewer.Configuration;
          if(DialogResult.Yes == MessageBox.Show(this,
            Resources.DeleteDashboardControlMessage, Resources.DeleteDashboardControlCaption,
            MessageBoxButtons.YesNo, MessageBoxIcon.Question))
          {
            // Collection is stopped and the view is prepared for disposal before its page is
            // removed. The stored setup is deleted last, and only after the user answers Yes.
            dataMapViewer.SetCollection(false);
            dataMapViewer.PrepareDispose();
            TabPage tabPage = _tabControl.SelectedTab;
            tabPage.Controls.Remove(dataMapViewer);
            _tabControl.Controls.Remove(tabPage);
            dataMapViewer.Dispose();
            tabPage.Dispose();
            // Removes the setup from the manager's list and deletes its file.
            DataMapConfigurationManager.RemoveConfiguration(dataMapConfiguration);
          } // if
        } // if
      } // try
      catch(Exception ex)
      {
        DisplayError(ex);
      } // catch
    } // HandleDeleteConfigurationToolStripButtonClick

    /// <summary>Occurs when user wants to clear the data map.</summary>
    private void HandleClearConfigurationToolStripButtonClick(object sender, EventArgs e)
    {
      try
      {
        _context.StatusDisplay.ClearError();
        DataMapView dataMapViewer = ActiveDataMapViewer;
        if(dataMapViewer != null)
        {
          dataMapViewer.ClearData();
        } // if
      } // try
      catch(Exception ex)
      {
        DisplayError(ex);
      } // catch
    } // HandleClearConfigurationToolStripButtonClick

    /// <summary>Occurs when user changes the statistical value.</summary>
    private void HandleStatisticalValueComboBoxSelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        _context.StatusDisplay.ClearError();
        DataMapView dataMapViewer = ActiveDataMapViewer;
        if(dataMapViewer != null)
        {
          // Uses the shared index order. For example, combo index 2 picks
          // statisticalValuesTable[2].
          dataMapViewer.StatisticalValue = statisticalValuesTable[_statisticalValueComboBox.SelectedIndex];
        } // if
      } // try
      catch(Exception ex)
      {
        DisplayError(ex);
      } // catch
    } // HandleStatisticalValueComboBoxSelectedIndexChanged

    /// <summary>Occurs when user changes tabs.</summary>
    private void HandleTabControlSelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        DataMapView dataMapViewer = ActiveDataMapViewer;
        if(dataMapViewer != null)
        {
          // Runs on every tab change, so the newly selected view takes over collecting and the
          // previous one stops.
          EnableCollection();
          _statisticalValueComboBox.SelectedIndex = Array.IndexOf(statisticalValuesTable, dataMapViewer.StatisticalValue);
        } // if
        // While the page is active, the selected view collects, so editing stays disabled. Editing
        // is also disabled when no view is selected.
        _editConfigurationToolStripButton.Enabled = dataMapViewer != null && !dataMapViewer.IsCollecting;
        // Tells the PID monitor to re-read RequiredPIDs, because they now come from a different
        // view.
        OnRequiredPIDsChanged(EventArgs.Empty);
      }
      catch(Exception ex)
      {
        DisplayError(ex);
      } // catch
    } // HandleTabControlSelectedIndexChanged
    #endregion

    #region IReadPIDs Members

    /// <summary>Return an array of PIDs supported by this instance.</summary>
    public PID[] RequiredPIDs
    {
      get
      {
        // An inactive page or a missing view returns null, so no PIDs are requested for a hidden
        // map.
        if(_active)
        {
          DataMapView selectedDataMapViewer = ActiveDataMapViewer;
          if(selectedDataMapViewer != null) return selectedDataMapViewer.RequiredPIDs;
        } // if
        return null;
      } // get
    } // RequiredPIDs

    /// <summary>Event that fires when the list of required PIDs changes.</summary>
    public event EventHandler RequiredPIDsChanged;

    /// <summary>Raise the RequiredPIDsChanged event.</summary>
    /// <param name="e">Event arguments.</param>
    protected void OnRequiredPIDsChanged(EventArgs e)
    {
      // The delegate is copied first, so a handler removed between the null check and the call
      // cannot leave a null to invoke.
      EventHandler changed = RequiredPIDsChanged;
      if(changed != null)
      {
        changed(this, e);
      } // if
    } // OnRequiredPIDsChanged

    #endregion


    /// <summary>Control is becoming active or inactive.</summary>
    public bool PageActive
    {
      get { return _active; }
      set
      {
        // Repeated assignments of the same value do nothing, so the setups are never loaded twice
        // and the event is not raised again.
        if(_active != value)
        {
          _active = value;
          if(_active && !_initialized)
          {
            _initialized = true;
            // Guarantees at least one tab by storing a default setup when none exist.
            if(DataMapConfigurationManager.NumberOfConfigurations == 0)
            {
              DataMapConfigurationManager.AddConfiguration(DataMapConfiguration.Default);
            } // if

            foreach(DataMapConfiguration configuration in DataMapConfigurationManager.GetConfigurations())
            {
              AddDataMapViewer(configuration);
            } // foreach
            // Registration comes after the tabs exist, so the monitor's first read of RequiredPIDs
            // can find a selected view.
            _context.PidMonitor.RegisterPIDReader(this);
          }
          else
          {
            // On deactivation, and on every later activation, the monitor is told to re-read
            // RequiredPIDs. The first activation is covered by the registration above instead.
            OnRequiredPIDsChanged(EventArgs.Empty);
          } // if
          // Applies the new state: the selected view starts or stops collecting, and all other
          // views stay off.
          EnableCollection();
        } // if
      } // set
    } // PageActive
  }
}
