using System;
using System.Threading.Tasks;
using WelmeBex.Resources;

namespace DataMapEditing
{
    public partial class DataMapEditor
        : System.Windows.Forms.UserControl, GraphHosting.IGraphHost, App.Options.IImageReceiver, WelmeBex.Resources.IApplyResources
    {
        #region Fields

        private App.Options.IHostContext hostContext;
        private bool bound;
        private bool active;
        private bool tabsLoaded;
        private SettingsSource.DisplayValueMode[] displayModes;

        #endregion

        #region Constructors

        public DataMapEditor()
        {
            InitializeComponent();
            ApplyResourceStrings();
        }

        #endregion

        #region Properties

        private DataMapPanel SelectedPanel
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
            // Bind runs once; repeated calls would add the state-changed handlers a second time.
            if (bound)
            {
                return;
            }
            bound = true;

            hostContext = context;

            // Forces the window handle so the marshalled BeginInvoke callbacks have a handle to
            // post to before the control is first shown.
            CreateHandle();

            displayValueComboBox.BeginUpdate();
            try
            {
                displayValueComboBox.Items.Clear();
                // displayModes keeps the enum order, so a combo box index is also an index into
                // this array.
                displayModes = (SettingsSource.DisplayValueMode[])Enum.GetValues(typeof(SettingsSource.DisplayValueMode));
                foreach (SettingsSource.DisplayValueMode mode in displayModes)
                {
                    int index = displayValueComboBox.Items.Add(mode.GetDescription());
                    // Starts on Current; this raises OnDisplayValueChanged, which does nothing
                    // while there are no tabs.
                    if (mode == SettingsSource.DisplayValueMode.Current)
                    {
                        displayValueComboBox.SelectedIndex = index;
                    }
                }
            }
            finally
            {
                displayValueComboBox.EndUpdate();
            }

            hostContext.ConnectionManager.GetConnection().AddStateChangedHandler(OnConnectionStateChanged);
            hostContext.GraphManager.GetRecorder().AddStateChangedHandler(OnRecordingStateChanged);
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

        internal Task SetActiveAsync(bool value)
        {
            if (active != value)
            {
                active = value;

                // Tabs are built only on the first activation. ChartProfileStore is seeded with a
                // default profile when empty, so at least one tab always exists once activated.
                if (active && !tabsLoaded)
                {
                    tabsLoaded = true;

                    if (ChartProfileStore.Count == 0)
                    {
                        ChartProfileStore.Add(ChartProfile.Default);
                    }

                    foreach (ChartProfile profile in ChartProfileStore.GetAll())
                    {
                        AddTab(profile);
                    }

                    // Registration happens once, after the tabs exist, so the first query of
                    // ActiveSources can find a selected panel.
                    hostContext.GraphManager.Register(this);
                }
                else
                {
                    // Covers every later toggle, including deactivation, so graphs re-read
                    // ActiveSources, which returns null while inactive.
                    RaiseChanged(System.EventArgs.Empty);
                }

                UpdateActivePanel();
            }

            return Task.CompletedTask;
        }

        private DataMapPanel GetPanel(System.Windows.Forms.TabPage tab)
        {
            if (tab.Controls.Count == 0)
            {
                return null;
            }
            // Each tab made by AddTab holds exactly one DataMapPanel as its first control; other
            // content yields null.
            return tab.Controls[0] as DataMapPanel;
        }

        private System.Windows.Forms.TabPage AddTab(ChartProfile profile)
        {
            DataMapPanel panel = new DataMapPanel();
            panel.Bind(hostContext, profile);
            panel.Dock = System.Windows.Forms.DockStyle.Fill;

            System.Windows.Forms.TabPage tab = new System.Windows.Forms.TabPage(profile.Name);
            tab.Controls.Add(panel);
            tabControl.TabPages.Add(tab);

            return tab;
        }

        /// <inheritdoc/>
        public void Receive(WelmeBex.OBD2.Applications.ColorTheme images)
        {
            WelmeBex.OBD2.Applications.Themer.SetControlColorTheme(toolStripContainer.TopToolStripPanel, images);

            // Set after the image set is applied, so the text colour stays black whatever the
            // applier changed.
            ForeColor = System.Drawing.Color.Black;
        }

        private void ShowError(Exception exception)
        {
            hostContext.ErrorNotifier.DisplayError(exception);
        }

        /// <summary>
        /// Only the selected panel can carry the editor's active state; every other panel is forced
        /// inactive. With no selection nothing changes.
        /// </summary>
        private void UpdateActivePanel()
        {
            DataMapPanel selectedPanel = SelectedPanel;
            if (selectedPanel != null)
            {
                selectedPanel.IsActive = active;
                foreach (System.Windows.Forms.TabPage tab in tabControl.TabPages)
                {
                    DataMapPanel panel = GetPanel(tab);
                    if (panel != null)
                    {
                        if (ReferenceEquals(panel, selectedPanel))
                        {
                            continue;
                        }
                        panel.IsActive = false;
                    }
                }
            }
        }

        private Task OnConnectionStateChanged(object sender, Changes.ChangeEventArgs args)
        {
            Marshalling.TaskRunner.RunOnUiThread(new System.Action(() =>
            {
                try
                {
                    // Callbacks may come from a non-UI thread, so the button is set on the UI
                    // thread through TaskRunner.
                    configureButton.Enabled = !args.IsConnected();
                }
                catch (Exception exception)
                {
                    ShowError(exception);
                }
            }));

            return Task.CompletedTask;
        }

        private void OnRecordingStateChanged(object sender, GraphHosting.RecordingStateEventArgs e)
        {
            Marshalling.TaskRunner.RunOnUiThread(new System.Action(() =>
            {
                try
                {
                    // The connection state is re-read here because configuring must stay blocked
                    // while connected, even after recording stops.
                    configureButton.Enabled = !e.IsRecording() && !hostContext.ConnectionManager.GetConnection().IsConnected();
                }
                catch (Exception exception)
                {
                    ShowError(exception);
                }
            }));
        }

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

                DataMapPanel panel = GetPanel(selectedTab);
                if (panel != null)
                {
                    using (WelmeBex.PopupDialogForm dialog = new WelmeBex.PopupDialogForm())
                    {
                        DataMapSettingsControl settings = new DataMapSettingsControl();
                        // The dialog edits a clone, so cancelling leaves the live profile
                        // untouched.
                        settings.Bind(hostContext, panel.Profile.Clone());

                        dialog.SetUserControl(settings);

                        if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {
                            // Applying new settings discards the map's collected data, so the user
                            // is asked first unless the panel is empty.
                            if (!panel.IsEmpty && System.Windows.Forms.MessageBox.Show(this, WelmeBex.Resources.General.Strings.DataMapDataWillBeLostPrompt, WelmeBex.Resources.General.Strings.DoYouWantToContinueQuestion, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                            {
                                // Editing canceled, so return to main form.
                                return;
                            }

                            ChartProfile edited = settings.BuildProfile();
                            // The edited profile is saved before the old file goes, so a failed
                            // save keeps the old file.
                            edited.Save();

                            if (edited.Name != panel.Profile.Name)
                            {
                                // Reset datamap name in tab as it's been edited
                                selectedTab.Text = edited.Name;

                                // A rename writes a new file, and the file under the old name
                                // would be left as a stale profile.
                                panel.Profile.DeleteFile();
                            }
                            panel.Profile = edited;
                            // Re-sync the combo box to the new profile's display mode; this
                            // assignment raises OnDisplayValueChanged, which writes the same mode
                            // back to the panel. If the mode is not in displayModes, IndexOf gives
                            // -1 and the box shows no selection.
                            displayValueComboBox.SelectedIndex = Array.IndexOf(displayModes, panel.DisplayValue);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                ShowError(exception);
            }
        }

        private void OnNewClick(object sender, EventArgs e)
        {
            try
            {
                hostContext.ErrorNotifier.ClearError();

                ChartProfile profile = ChartProfile.Default;
                // The default profile gets a name no stored profile already uses, so its file
                // cannot overwrite another map.
                ChartProfileStore.EnsureUniqueName(profile);

                using (WelmeBex.PopupDialogForm dialog = new WelmeBex.PopupDialogForm())
                {
                    DataMapSettingsControl settings = new DataMapSettingsControl();
                    settings.Bind(hostContext, profile);

                    dialog.SetUserControl(settings);

                    if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        profile = settings.BuildProfile();
                        // Added to the store before its tab is created, so the tab always has a
                        // stored profile behind it.
                        ChartProfileStore.Add(profile);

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

                DataMapPanel panel = SelectedPanel;
                if (panel != null)
                {
                    ChartProfile profile = panel.Profile;

                    if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show(this, WelmeBex.Resources.General.Strings.ConfirmDeleteSelectedItemText, WelmeBex.Resources.General.Strings.DeleteQuestionCaption, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
                    {
                        // The panel is unsubscribed and detached before it leaves the tab, so it
                        // stops receiving data once removed.
                        panel.SetSubscribed(false);
                        panel.Detach();

                        System.Windows.Forms.TabPage tab = tabControl.SelectedTab;
                        tab.Controls.Remove(panel);
                        tabControl.Controls.Remove(tab);

                        // The file is deleted last; if an earlier step throws, the profile stays
                        // on disk.
                        profile.DeleteFile();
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
                DataMapPanel panel = SelectedPanel;
                panel?.Clear();
            }
            catch (Exception exception)
            {
                ShowError(exception);
            }
        }

        private void OnDisplayValueChanged(object sender, EventArgs e)
        {
            try
            {
                hostContext.ErrorNotifier.ClearError();

                DataMapPanel panel = SelectedPanel;
                if (panel != null)
                {
                    // SelectedIndex is -1 when nothing is selected, which would throw here; the
                    // catch below routes that to the error notifier.
                    panel.DisplayValue = displayModes[displayValueComboBox.SelectedIndex];
                }
            }
            catch (Exception exception)
            {
                ShowError(exception);
            }
        }

        private void OnSelectedTabChanged(object sender, EventArgs e)
        {
            try
            {
                DataMapPanel panel = SelectedPanel;

                if (panel != null)
                {
                    UpdateActivePanel();
                    displayValueComboBox.SelectedIndex = Array.IndexOf(displayModes, panel.DisplayValue);
                }

                // Configuring is allowed only for a panel that is not active; without a selection
                // the button is disabled.
                configureButton.Enabled = panel != null && !panel.IsActive;

                // Graph views are told to re-read ActiveSources, since switching tabs changes the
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
        public PidModel.EditablePid[] ActiveSources
        {
            get
            {
                // An inactive editor offers no sources, so the graphing views get null and do not
                // touch the tabs from another thread.
                if (active == false)
                {
                    return null;
                }

                PidModel.EditablePid[] result = null;
                // Invoke blocks until the UI thread has run the lambda, so result is assigned
                // before it is returned. Exceptions are reported inside, leaving result null.
                Marshalling.TaskRunner.RunOnUiThread(new System.Action(() =>
                {
                    try
                    {
                        DataMapPanel panel = SelectedPanel;
                        if (panel != null)
                        {
                            result = panel.Sources;
                        }
                    }
                    catch (Exception exception)
                    {
                        ShowError(exception);
                    }
                }));
                return result;
            }
        }

        /// <inheritdoc/>
        public event EventHandler Changed;

        /// <summary>
        /// Raises the <see cref="Changed"/> event.
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected void RaiseChanged(EventArgs e)
        {
            System.EventHandler handler = Changed;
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
