/*
 * Shows one tab per saved data map configuration and lets the user create, edit, delete and clear
 * maps from a toolbar while PID data is collected into the selected map. Bind has to run first: it
 * stores the host context that every handler uses, fills the display-value list and subscribes to
 * connection and playback events. SetActiveAsync builds the tabs on the first activation and
 * registers the control as a PID reader. After that, each toggle raises RequiredPIDsChanged. Only
 * the selected tab's view collects. RequiredPIDs can be read from another thread, so it hops onto
 * the UI thread to ask the selected view.
 */
using System;
using System.Threading.Tasks;
using WelmeBex.Interfaces.Plotting;
using WelmeBex.OBD2.Applications.Logs;
using WelmeBex.Resources;
using WelmeBex.Utilities;

namespace DataMapEditing
{
    public partial class DataMapEditor
        : System.Windows.Forms.UserControl, IReadPIDs, App.Options.IImageReceiver, WelmeBex.Resources.IApplyResources
    {
        #region Fields

        /// <summary>
        /// Set once by Bind. Activation and every click handler dereference it, so Bind must come
        /// before them.
        /// </summary>
        private App.Options.IHostContext hostContext;
        /// <summary>
        /// Guards Bind so a second call neither refills the combo box nor subscribes the event
        /// handlers twice.
        /// </summary>
        private bool bound;
        /// <summary>
        /// Drives whether the selected view collects and whether RequiredPIDs returns null.
        /// </summary>
        private bool active;
        /// <summary>
        /// Keeps the tabs from being built again on later activations.
        /// </summary>
        private bool tabsLoaded;
        /// <summary>
        /// Holds the enum values in the same order as the combo box items, so a combo index maps
        /// straight to a value and Array.IndexOf maps a value back to an index. It stays null until
        /// Bind runs.
        /// </summary>
        private StatisticalValue[] displayModes;

        #endregion

        #region Constructors

        public DataMapEditor()
        {
            InitializeComponent();
            // Called after InitializeComponent so the resource strings replace the fixed texts set
            // by the designer.
            ApplyResourceStrings();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns null when there are no tabs, when no tab is selected, or when the selected tab
        /// does not hold a DataMapView. Every caller therefore checks for null.
        /// </summary>
        private DataMapView SelectedPanel
        {
            get
            {
                if (tabControl.TabPages.Count == 0)
                {
                    return null;
                }

                System.Windows.Forms.TabPage selectedTab = tabControl.SelectedTab;
                if (selectedTab == null)
                {
                    return null;
                }

                return GetPanel(selectedTab);
            }
        }

        #endregion

        #region Methods

        public void Bind(App.Options.IHostContext context)
        {
            if (bound)
            {
                return;
            }
            bound = true;

            hostContext = context;

            // Creates the window handle now instead of waiting for the control to be shown.
            CreateHandle();

            // Painting is suspended while the items are added. The finally block makes sure
            // EndUpdate runs even if filling the list throws.
            displayValueComboBox.BeginUpdate();
            try
            {
                displayValueComboBox.Items.Clear();
                displayModes = (StatisticalValue[])Enum.GetValues(typeof(StatisticalValue));
                foreach (StatisticalValue mode in displayModes)
                {
                    // Add returns the new item's index, which equals the enum value's position in
                    // displayModes. For example, if RecentValue is the third enum value, index 2
                    // is selected. Setting SelectedIndex fires OnDisplayValueChanged, but no tabs
                    // exist yet, so no view is changed.
                    int index = displayValueComboBox.Items.Add(mode.GetDescription());
                    if (mode == StatisticalValue.RecentValue)
                    {
                        displayValueComboBox.SelectedIndex = index;
                    }
                }
            }
            finally
            {
                displayValueComboBox.EndUpdate();
            }

            // Both subscriptions only toggle the Configure button. The handlers marshal onto the
            // UI thread because the events may be raised elsewhere.
            hostContext.ScanTool.ConnectionStatusChanged += (sender, args) => OnConnectionStateChanged(sender, args);
            hostContext.PidMonitor.Playback.RecordedPlaybackChanged += OnRecordingStateChanged;
        }

        /// <inheritdoc/>
        public void ApplyResourceStrings()
        {
            newButton.Text = WelmeBex.Resources.General.Strings.NewText;
            configureButton.Text = WelmeBex.Resources.General.Strings.ConfigureText;
            deleteButton.Text = WelmeBex.Resources.General.Strings.DeleteText;
            clearButton.Text = WelmeBex.Resources.General.Strings.ClearText;
            displayValueComboBox.ToolTipText = WelmeBex.Resources.General.Strings.DisplayValueText;
        }

        /// <summary>
        /// Does nothing when the state is unchanged. The returned task is already completed,
        /// because all the work runs synchronously.
        /// </summary>
        internal Task SetActiveAsync(bool value)
        {
            if (active != value)
            {
                active = value;

                if (active && !tabsLoaded)
                {
                    tabsLoaded = true;

                    // An empty store gets the default configuration before any tabs are built.
                    if (DataMapConfigurationManager.NumberOfConfigurations == 0)
                    {
                        DataMapConfigurationManager.AddConfiguration(DataMapConfiguration.Default);
                    }

                    foreach (DataMapConfiguration profile in DataMapConfigurationManager.GetConfigurations())
                    {
                        AddTab(profile);
                    }

                    // Registration happens once, after the tabs exist, so the first query of
                    // RequiredPIDs can find a selected panel.
                    hostContext.PidMonitor.RegisterPIDReader(this);
                }
                else
                {
                    // Covers every later toggle, including deactivation, so the PID monitor re-reads
                    // RequiredPIDs, which returns null while inactive.
                    RaiseChanged(System.EventArgs.Empty);
                }

                // Runs after either branch, so the selected view starts or stops collecting to
                // match the new state.
                UpdateActivePanel();
            }

            return Task.CompletedTask;
        }

        private DataMapView GetPanel(System.Windows.Forms.TabPage tab)
        {
            if (tab.Controls.Count == 0)
            {
                return null;
            }
            // Each tab made by AddTab holds exactly one DataMapView as its first control; other
            // content yields null.
            return tab.Controls[0] as DataMapView;
        }

        /// <summary>
        /// The view is initialized with the host context and profile before it is placed in the
        /// tab. The tab caption is the profile name, which OnConfigureClick rewrites on a rename.
        /// The tab is returned so OnNewClick can select it.
        /// </summary>
        private System.Windows.Forms.TabPage AddTab(DataMapConfiguration profile)
        {
            DataMapView panel = new DataMapView();
            panel.Initialize(hostContext, profile);
            panel.Dock = System.Windows.Forms.DockStyle.Fill;

            System.Windows.Forms.TabPage tab = new System.Windows.Forms.TabPage(profile.Name);
            tab.Controls.Add(panel);
            tabControl.TabPages.Add(tab);

            return tab;
        }

        /// <inheritdoc/>
        public void Receive(WelmeBex.OBD2.Applications.ColorTheme images)
        {
            // Only the toolbar panel is themed. The control's own ForeColor is then forced to
            // black.
            WelmeBex.OBD2.Applications.Themer.SetControlColorTheme(toolStripContainer.TopToolStripPanel, images);

            ForeColor = System.Drawing.Color.Black;
        }

        private void ShowError(Exception exception)
        {
            // Every handler sends its exceptions here, so a failure is reported through the host
            // instead of escaping from a UI event.
            hostContext.ErrorNotifier.DisplayError(exception);
        }

        /// <summary>
        /// The selected view gets IsCollecting equal to active and every other view gets false. For
        /// example, with three tabs, the second one selected and active true, only the second view
        /// collects. With no selected view, no view is changed.
        /// </summary>
        private void UpdateActivePanel()
        {
            DataMapView selectedPanel = SelectedPanel;
            if (selectedPanel != null)
            {
                selectedPanel.IsCollecting = active;
                foreach (System.Windows.Forms.TabPage tab in tabControl.TabPages)
                {
                    DataMapView panel = GetPanel(tab);
                    if (panel != null)
                    {
                        if (ReferenceEquals(panel, selectedPanel))
                        {
                            continue;
                        }
                        panel.IsCollecting = false;
                    }
                }
            }
        }

        private Task OnConnectionStateChanged(object sender, WelmeBex.OBD2.ConnectionStatusChangedEventArgs args)
        {
            // The body is queued onto the UI thread and not awaited. Configure stays disabled
            // while the scan tool is connected.
            Marshalling.TaskRunner.RunOnUiThread(new System.Action(() =>
            {
                try
                {
                    configureButton.Enabled = !args.Connected;
                }
                catch (Exception exception)
                {
                    ShowError(exception);
                }
            }));

            return Task.CompletedTask;
        }

        private void OnRecordingStateChanged(object sender, RecordedDataPlayBackEventArgs e)
        {
            Marshalling.TaskRunner.RunOnUiThread(new System.Action(() =>
            {
                try
                {
                    // Configure is enabled only when playback is stopped and the scan tool is
                    // disconnected.
                    configureButton.Enabled = !e.PlaybackRunning && !hostContext.ScanTool.Connected;
                }
                catch (Exception exception)
                {
                    ShowError(exception);
                }
            }));
        }

        /// <summary>
        /// Edits a clone of the selected view's configuration, so a cancelled dialog leaves the
        /// view unchanged. Exceptions are reported, not rethrown.
        /// </summary>
        private void OnConfigureClick(object sender, EventArgs e)
        {
            try
            {
                hostContext.ErrorNotifier.ClearError();

                if (tabControl.TabPages.Count == 0)
                {
                    return;
                }

                System.Windows.Forms.TabPage selectedTab = tabControl.SelectedTab;
                if (selectedTab == null)
                {
                    return;
                }

                DataMapView panel = GetPanel(selectedTab);
                if (panel != null)
                {
                    using (WelmeBex.PopupDialogForm dialog = new WelmeBex.PopupDialogForm())
                    {
                        DataMapConfigurationDisplay settings = new DataMapConfigurationDisplay();
                        settings.Initialize(hostContext, panel.Configuration.Clone());

                        dialog.SetUserControl(settings);

                        if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {
                            // Asks for confirmation only when the view already holds data.
                            // Answering No discards the dialog's result.
                            if (!panel.IsEmpty && System.Windows.Forms.MessageBox.Show(this, WelmeBex.Resources.General.Strings.DataMapDataWillBeLostPrompt, WelmeBex.Resources.General.Strings.DoYouWantToContinueQuestion, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                            {
                                // Editing canceled, so return to main form.
                                return;
                            }

                            // The edited configuration is saved first. If its name changed, the
                            // old configuration's Delete is then called and the tab caption
                            // follows the new name.
                            DataMapConfiguration edited = settings.GetConfiguration();
                            edited.Save();

                            if (edited.Name != panel.Configuration.Name)
                            {
                                // Reset datamap name in tab as it's been edited
                                selectedTab.Text = edited.Name;

                                panel.Configuration.Delete();
                            }
                            // The manager's entry and the view are both switched to the edited
                            // configuration.
                            DataMapConfigurationManager.ReplaceConfiguration(panel.Configuration, edited);
                            panel.Configuration = edited;
                            // Puts the combo box back in step with the view's statistical value
                            // after the change. Setting the index fires OnDisplayValueChanged,
                            // which writes that value back to the view.
                            displayValueComboBox.SelectedIndex = Array.IndexOf(displayModes, panel.StatisticalValue);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                ShowError(exception);
            }
        }

        /// <summary>
        /// Starts from the default configuration, which the manager renames if needed so its name
        /// is unique. Cancelling adds nothing.
        /// </summary>
        private void OnNewClick(object sender, EventArgs e)
        {
            try
            {
                hostContext.ErrorNotifier.ClearError();

                DataMapConfiguration profile = DataMapConfiguration.Default;
                DataMapConfigurationManager.EnsureUniqueName(profile);

                using (WelmeBex.PopupDialogForm dialog = new WelmeBex.PopupDialogForm())
                {
                    DataMapConfigurationDisplay settings = new DataMapConfigurationDisplay();
                    settings.Initialize(hostContext, profile);

                    dialog.SetUserControl(settings);

                    if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        profile = settings.GetConfiguration();
                        // On OK, the dialog's configuration is added to the manager and gets a new
                        // tab. Selecting that tab fires OnSelectedTabChanged, which updates
                        // collecting, the combo box and the PID request.
                        DataMapConfigurationManager.AddConfiguration(profile);

                        System.Windows.Forms.TabPage tab = AddTab(profile);
                        tabControl.SelectedTab = tab;
                    }
                }
            }
            catch (Exception exception)
            {
                ShowError(exception);
            }
        }

        private void OnDeleteClick(object sender, EventArgs e)
        {
            try
            {
                hostContext.ErrorNotifier.ClearError();

                DataMapView panel = SelectedPanel;
                if (panel != null)
                {
                    DataMapConfiguration profile = panel.Configuration;

                    if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show(this, WelmeBex.Resources.General.Strings.ConfirmDeleteSelectedItemText, WelmeBex.Resources.General.Strings.DeleteQuestionCaption, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
                    {
                        // Collection is stopped and the view is prepared before it is detached
                        // from its tab and disposed.
                        panel.SetCollection(false);
                        panel.PrepareDispose();

                        System.Windows.Forms.TabPage tab = tabControl.SelectedTab;
                        tab.Controls.Remove(panel);
                        tabControl.Controls.Remove(tab);
                        panel.Dispose();
                        tab.Dispose();

                        // The profile leaves the list and its file is deleted last; if an earlier
                        // step throws, the profile stays listed and on disk.
                        DataMapConfigurationManager.RemoveConfiguration(profile);
                    }
                }
            }
            catch (Exception exception)
            {
                ShowError(exception);
            }
        }

        private void OnClearClick(object sender, EventArgs e)
        {
            try
            {
                hostContext.ErrorNotifier.ClearError();

                // Clear data map so data is reset
                DataMapView panel = SelectedPanel;
                // Does nothing when no view is selected.
                panel?.ClearData();
            }
            catch (Exception exception)
            {
                ShowError(exception);
            }
        }

        /// <summary>
        /// Applies the chosen statistical value to the selected view only. The combo index is used
        /// directly as a position in displayModes.
        /// </summary>
        private void OnDisplayValueChanged(object sender, EventArgs e)
        {
            try
            {
                hostContext.ErrorNotifier.ClearError();

                DataMapView panel = SelectedPanel;
                if (panel != null)
                {
                    panel.StatisticalValue = displayModes[displayValueComboBox.SelectedIndex];
                }
            }
            catch (Exception exception)
            {
                ShowError(exception);
            }
        }

        /// <summary>
        /// Keeps collecting, the display-value box and the Configure button in step with the newly
        /// selected tab.
        /// </summary>
        private void OnSelectedTabChanged(object sender, EventArgs e)
        {
            try
            {
                DataMapView panel = SelectedPanel;

                if (panel != null)
                {
                    UpdateActivePanel();
                    displayValueComboBox.SelectedIndex = Array.IndexOf(displayModes, panel.StatisticalValue);
                }

                // Configure is disabled when no view is selected or when the selected view is
                // collecting.
                configureButton.Enabled = panel != null && !panel.IsCollecting;

                // The PID monitor is told to re-read RequiredPIDs, since switching tabs changes the
                // selected map's sources.
                RaiseChanged(EventArgs.Empty);
            }
            catch (Exception exception)
            {
                ShowError(exception);
            }
        }
        #endregion

        #region IGraphHost Members

        /// <inheritdoc/>
        public WelmeBex.OBD2.PID[] RequiredPIDs
        {
            get
            {
                // An inactive editor offers no sources, so the PID monitor gets null and does not
                // touch the tabs from another thread.
                if (active == false)
                {
                    return null;
                }

                WelmeBex.OBD2.PID[] result = null;
                // Waiting blocks until the UI thread has run the lambda, so result is assigned
                // before it is returned. Exceptions are reported inside, leaving result null.
                Marshalling.TaskRunner.RunOnUiThread(new System.Action(() =>
                {
                    try
                    {
                        DataMapView panel = SelectedPanel;
                        if (panel != null)
                        {
                            // The PIDs come from the selected view only, so the reader follows tab
                            // switches.
                            result = panel.RequiredPIDs;
                        }
                    }
                    catch (Exception exception)
                    {
                        ShowError(exception);
                    }
                })).Wait();
                return result;
            }
        }

        /// <inheritdoc/>
        public event EventHandler RequiredPIDsChanged;

        /// <summary>
        /// Raises the <see cref="Changed"/> event.
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected void RaiseChanged(EventArgs e)
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot leave a null delegate to invoke.
            System.EventHandler handler = RequiredPIDsChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion

        #region Disposable Members

        /// <summary>
        /// Releases the unmanaged resources used by the component and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit dispose. The
            // base call then disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
