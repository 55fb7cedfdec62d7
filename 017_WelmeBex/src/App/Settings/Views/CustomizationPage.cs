/*
 * Shows the setting groups of a chosen module customization as picker controls. The user can pick
 * new values, apply or clear them, filter by category and view a history grid. Activation through
 * SetPageActiveAsync or a module-changed notification shows a warning dialog and, once it is
 * accepted, BeginCustomizeAsync reads the groups off the UI thread. PopulateCustomizations then
 * builds one SettingPickerControl per group, registers it in the panel list and rebuilds the
 * category list. Button enabling is derived from shared fields (panels, isLoading,
 * warningAccepted, the selected tab), so UpdateButtonStates is rerun after each of them changes.
 * Applying writes each selected setting in turn, records the collected status updates through the
 * context and reloads the history grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using App.Options;
using App.Text;
using DeviceListResources;
using System.Collections.ObjectModel;
using WelmeBex.Interfaces;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using Customizations;

namespace App.Settings.Views
{
    /// <summary>
    /// Defines a page that displays the customizations of a vehicle module, lets the user change and apply them and
    /// shows the history of applied changes.
    /// </summary>
    /// <remarks>
    /// Compatible with high DPI displays.
    /// </remarks>
    public partial class CustomizationPage : UserControl, WelmeBex.Interfaces.IPage, IImageReceiver, WelmeBex.Resources.IApplyResources, IResettable
    {
        /// <summary>
        /// Host services used throughout: communications with the vehicle, preferences for the
        /// theme colour, error display and page tracking.
        /// </summary>
        readonly IHostContext context;
        /// <summary>
        /// Picker controls currently registered. PopulateCustomizations adds to it and ClearPanels
        /// empties it and detaches their handlers.
        /// </summary>
        readonly PanelList panels;

        /// <summary>
        /// Module id recorded at the last read, or -1 before any read. HasModuleChanged compares it
        /// with the current id, so the first check reports a change unless the current id is also
        /// -1.
        /// </summary>
        int lastModuleId;
        /// <summary>
        /// Set only by ShowWarningDialog. While false, the apply button, the module combo box and
        /// the refresh button stay disabled.
        /// </summary>
        bool warningAccepted;

        /// <summary>
        /// Calls SetStatusImage while running. SetStatusText starts it together with a status
        /// message and stops it when the message is cleared.
        /// </summary>
        readonly AnimationTimer iconUpdater;

        /// <summary>
        /// Set through SetLoading so that every change is followed by UpdateButtonStates, which
        /// disables all commands while a read or an apply is in progress.
        /// </summary>
        bool isLoading;
        bool isPageActive;

        /// <summary>
        /// Cache of groups read per module. It is null until LoadCustomizations creates one, and
        /// ClearPanels(true) drops it so that later reads go back to the vehicle.
        /// </summary>
        ConfigurationStore configurationStore;

        /// <summary>
        /// Holds designer components such as the history binding source and is disposed in Dispose.
        /// </summary>
        System.ComponentModel.IContainer components;
        ToolStripContainer mainContainer;
        ToolStrip commandStrip;
        ToolStripLabel moduleLabel;
        ToolStripComboBox moduleComboBox;
        ToolStripButton clearChangesButton;
        TabControl pageTabs;
        TabPage activeTab;
        TabPage historyTab;
        TableLayoutPanel pageLayout;
        TableLayoutPanel headerLayout;
        PictureBox iconPicture;
        Label titleLabel;
        ToolStripButton applyChangesButton;
        ToolStripSeparator applySeparator;
        ToolStripLabel categoryLabel;
        ToolStripComboBox categoryComboBox;
        ToolStripButton refreshButton;
        ToolStripSeparator refreshSeparator;
        Panel contentPanel;
        DataGridView historyGrid;
        DataGridViewTextBoxColumn keyColumn;
        DataGridViewTextBoxColumn moduleColumn;
        DataGridViewTextBoxColumn valueColumn;
        DataGridViewTextBoxColumn dateColumn;
        DataGridViewTextBoxColumn userColumn;
        BindingSource historyBindingSource;
        ToolStripButton exportButton;
        ToolStripSeparator endSeparator;
        ToolStripLabel statusLabel;

        /// <summary>
        /// Fields used by the handlers are set before InitializeComponent. Captions and the title
        /// are written only after the controls exist. The module-changed handler is registered
        /// last, so a notification cannot reach controls that are not yet created.
        /// </summary>
        public CustomizationPage(IHostContext hostContext)
        {
            panels = new PanelList();
            lastModuleId = -1;

            context = hostContext;

            InitializeComponent();

            ApplyResourceStrings();
            iconUpdater = AnimationTimer.Create(SetStatusImage);
            titleLabel.Text = (string)StringDecoder.DecodeText1556();

            // The handler may be called off the UI thread. OnModuleChangedAsync marshals its work
            // before touching controls.
            context.Communications.GetModuleSelection().AddModuleChangedHandler(OnModuleChangedAsync);
        }

        /// <summary>
        /// Gets the flag that indicates if active module selection has changed since last <see cref="WelmeBex.Interfaces.ICommunications"/>
        /// interface connection.
        /// </summary>
        bool HasModuleChanged
        {
            get
            {
                // Becomes false right after BeginCustomizeAsync records the id, and true again
                // once the selection reports a different module.
                return lastModuleId != context.Communications.GetModuleSelection().GetModuleId();
            }
        }

        /// <summary>
        /// Gets the first enabled <see cref="Customizations.CustomizationAddOn"/>.
        /// </summary>
        Customizations.CustomizationAddOn ActiveCustomization
        {
            // Returns null at the first missing link: no connection, no vehicle profile or no
            // add-on list.
            get
            {
                // Make sure connection is still active.
                if (context.ActiveConnection == null)
                    return null;

                var profile = context.Communications.GetVehicle().GetProfile();

                if (profile == null)
                    return null;

                var addOns = profile.GetAddOnInfo().GetAddOns();

                if (addOns == null)
                    return null;

                // Null when no add-on reports itself enabled.
                return addOns.FirstOrDefault(addOn => addOn.IsEnabled());
            }
        }

        bool HasEnabledCustomization
        {
            get
            {
                var customization = ActiveCustomization;

                // True only when a connection, a profile, an add-on list and an enabled add-on all
                // exist.
                return customization != null && customization.IsEnabled();
            }
        }

        Customizations.Customization SelectedCustomization
        {
            get
            {
                // Null when the module combo box has no selection, for example after
                // ResetModuleSelection clears its items.
                if (moduleComboBox.SelectedItem is CustomizationItem item)
                    return item.Customization;

                return null;
            }
        }

        /// <summary>
        /// Overwrites the captions assigned in InitializeComponent with the localized resource
        /// strings.
        /// </summary>
        public void ApplyResourceStrings()
        {
            // Read button captions.
            refreshButton.Text = WelmeBex.Resources.General.Strings.RefreshText;

            // Selection control captions.
            moduleLabel.Text = WelmeBex.Resources.General.Strings.ModuleText;
            categoryLabel.Text = WelmeBex.Resources.General.Strings.CategoryText;

            // Tab captions.
            activeTab.Text = WelmeBex.Resources.General.Strings.ActiveText;
            historyTab.Text = WelmeBex.Resources.General.Strings.HistoryText;

            // Apply and clear button captions.
            applyChangesButton.Text = WelmeBex.Resources.General.Strings.ApplyChangesCaption;
            clearChangesButton.Text = WelmeBex.Resources.General.Strings.ClearChangesCaption;
        }

        /// <summary>
        /// Changes control colors, fonts, <see cref="Image"/> to the ones in the given
        /// <see cref="ApplicationStyle"/>.
        /// </summary>
        /// <param name="applicationStyle">Application styling to use.</param>
        public void Receive(WelmeBex.OBD2.Applications.ColorTheme applicationStyle)
        {
            // Themes the whole control tree first. The transparency below must be set afterwards,
            // or the theme colour would overwrite it.
            WelmeBex.OBD2.Applications.Themer.RecurseControlColorTheme(this, applicationStyle);

            // Windows GDI causes artifacts in background color when using partially transparent colors with hierarchy of
            // parent controls. Since the background of the customization panels' hierarchy is partially transparent -
            // make this clear.
            foreach (Control control in contentPanel.Controls)
            {
                if (control is TableLayoutPanel)
                {
                    control.BackColor = Color.Transparent;
                    // Only the first table found is changed. SetContent leaves a single control in
                    // the content panel, so at most one table is present.
                    break;
                }
            }
        }

        public void Reset()
        {
            // Records the page under a fixed prefix plus the selected tab caption.
            // OnTabChangedAsync calls it on every tab switch.
            context.GaugeLayout.TrackPage(StringDecoder.DecodeText1555() + pageTabs.SelectedTab.Text);
        }

        /// <summary>
        /// Displays an error message for the given exception.
        /// </summary>
        /// <param name="exception">Exception to display error for.</param>
        void HandleError(Exception exception)
        {
            context.ErrorNotifier.DisplayError(exception);
        }

        /// <summary>
        /// Gets active customizations from a module and adds controls to layout panel.
        /// </summary>
        /// <returns>Task.</returns>
        async Task BeginCustomizeAsync()
        {
            // Errors are shown through HandleError instead of propagating, because callers await
            // this from activation and module-change paths.
            try
            {
                // Remove any previous.
                ClearPanels(false);

                // When disconnected, nothing is read: the old content stays on screen but no
                // panels remain registered, so apply, clear and refresh become disabled.
                if (context.Communications.GetModuleSelection().IsConnected())
                {
                    // The id is recorded before the read, so a failed read still counts as handled
                    // for HasModuleChanged.
                    lastModuleId = context.Communications.GetModuleSelection().GetModuleId();

                    var customization = SelectedCustomization;

                    if (customization != null)
                        await ReadCustomizationDataAsync(customization, true);
                }
            }
            catch (Exception exception)
            {
                HandleError(exception);
            }
        }

        void ShowRequirementMessage()
        {
            ShowMessage(WelmeBex.Resources.General.Strings.FeatureOnlyAvailableOnToyotaOrLexusVehiclesWithEnhancedAddOnText);
        }
        /// <summary>
        /// Exceptions are not caught here; the click and selection handlers that await it catch
        /// them. The finally block clears the status text and loading flag even when the read
        /// fails.
        /// </summary>
        async Task LoadCustomizationsAsync(bool readActive)
        {
            try
            {
                SetLoading(true);
                SetStatusText(WelmeBex.Resources.General.Strings.ReadingDataText);

                var customization = SelectedCustomization;

                if (customization != null)
                {
                    await ReadCustomizationDataAsync(customization, readActive);
                }
            }
            finally
            {
                SetStatusText(null);
                SetLoading(false);
            }
        }

        /// <summary>
        /// Reads the given <see cref="Customizations.Customization"/> and updates UI.
        /// </summary>
        /// <param name="customization">Customization to read.</param>
        /// <param name="readActive">Flag indicating if values shall be read from vehicle.</param>
        /// <returns>Task.</returns>
        async Task ReadCustomizationDataAsync(Customizations.Customization customization, bool readActive)
        {
            // The read runs on the thread pool so the UI stays responsive. The await resumes on
            // the UI thread, which PopulateCustomizations needs because it creates controls.
            var settingGroups = await Task.Run(() => customization.GetSettingGroups(context.Communications, readActive));

            // A null result is passed on as null, which PopulateCustomizations shows as the
            // no-customizations message.
            PopulateCustomizations(settingGroups?.AsReadOnly());
        }
        /// <summary>
        /// Replaces the content with one picker per setting group, or with a message when there are
        /// none, and then rebuilds the category filter.
        /// </summary>
        void PopulateCustomizations(System.Collections.ObjectModel.ReadOnlyCollection<Customizations.SettingGroup> settingGroups)
        {
            // Detaches handlers of the previous pickers. Their controls are disposed later when
            // SetContent replaces the content.
            ClearPanels(false);

            if (settingGroups == null || settingGroups.Count == 0)
            {
                ShowMessage(WelmeBex.Resources.General.Strings.NoAvailableCustomizationsForSelectedModuleText);
            }
            else
            {
                var table = new TableLayoutPanel
                {
                    Dock = DockStyle.Top,
                    AutoSize = true,
                    AutoScroll = true
                };

                // Layout is suspended while rows are added so the table is laid out once; the
                // finally block resumes it even if a picker constructor throws.
                table.SuspendLayout();

                try
                {
                    foreach (var settingGroup in settingGroups)
                    {
                        // RowStyles.Add returns the new style's index, which serves as the row
                        // number: the third group goes to row 2.
                        var row = table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                        var panel = new SettingPickerControl(context, settingGroup)
                        {
                            Dock = DockStyle.Fill
                        };

                        table.Controls.Add(panel, 0, row);

                        panels.Add(panel);

                        // Each selection change re-evaluates the buttons, so apply and clear
                        // follow the user's edits.
                        panel.SelectionChanged += OnPanelChanged;
                    }
                }
                finally
                {
                    table.ResumeLayout();
                }

                SetContent(table);

                // Set after SetContent, because SetContent assigns the theme background colour and
                // this must replace it.
                table.BackColor = Color.Transparent;
            }


            // "All" goes at index 0, followed by each distinct category once. For groups with
            // categories A, B, A the list holds All plus A and B.
            categoryComboBox.Items.Clear();

            if (settingGroups != null && settingGroups.Count > 0)
            {
                categoryComboBox.Items.Add(WelmeBex.Resources.General.Strings.AllText);

                foreach (var category in new HashSet<string>(settingGroups.Select(settingGroup => settingGroup.GetCategory())))
                    categoryComboBox.Items.Add(category);

                // After Clear the index is -1, so setting 0 raises SelectedIndexChanged, and
                // OnCategoryChanged makes every panel visible.
                categoryComboBox.SelectedIndex = 0;
            }
            // When there are no groups the category list stays empty and is disabled here, because
            // hasPanels is false.
            UpdateButtonStates();
        }

        /// <summary>
        /// Only unregisters panels; their controls stay in the content panel until SetContent
        /// replaces them.
        /// </summary>
        void ClearPanels(bool discardCache)
        {
            // Remove previous
            foreach (var panel in panels)
                panel.SelectionChanged -= OnPanelChanged;

            // An empty list makes UpdateButtonStates disable apply, clear, the category box and
            // refresh.
            panels.Clear();

            if (discardCache)
            {
                // Discard any cached information.
                configurationStore = null;
            }
        }

        void ShowMessage(String message)
        {
            var label = new Label
            {
                Text = message,
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter
            };

            // A new font is created for each message label. It is disposed together with the label
            // because the label does not dispose a font it was given.
            var messageFont = new Font(label.Font.FontFamily.Name, 10, FontStyle.Bold);

            label.Font = messageFont;
            label.Disposed += (sender, e) => messageFont.Dispose();

            SetContent(label);
        }

        /// <summary>
        /// Replaces whatever the content panel shows with the given control, disposing the old
        /// controls.
        /// </summary>
        void SetContent(Control control)
        {
            contentPanel.SuspendLayout();

            try
            {
                // Clearing removes the previous content from the panel, which is then disposed.
                var oldControls = contentPanel.Controls.Cast<Control>().ToArray();

                contentPanel.Controls.Clear();

                foreach (var oldControl in oldControls)
                    oldControl.Dispose();

                control.BackColor = WelmeBex.OBD2.Applications.Themer.GetColorTheme(context.Preferences.General.ColorMode).BackColor;

                // The control is hidden while it is added and laid out, then shown in the finally
                // block, so it appears once at its final layout even if an exception occurs.
                control.Visible = false;

                contentPanel.Controls.Add(control);
            }
            finally
            {
                contentPanel.ResumeLayout();

                control.Visible = true;
            }
        }

        void SetLoading(bool loading)
        {
            isLoading = loading;

            UpdateButtonStates();
        }

        /// <summary>
        /// Derives every command state from the current fields. Example: connected, warning
        /// accepted, active tab, idle, one visible changed panel enables apply and clear.
        /// </summary>
        void UpdateButtonStates()
        {
            var isConnected = context.Communications.GetModuleSelection().IsConnected();
            // Index 0 is the active tab, because InitializeComponent adds it before the history
            // tab.
            var isActiveTab = pageTabs.SelectedIndex == 0;
            // Only visible panels count, so changes in panels hidden by the category filter do not
            // enable apply or clear.
            var hasChanges = panels.VisiblePanels.Any(panel => panel.IsChanged);
            var hasPanels = panels.Count > 0;
            var hasVisiblePanels = hasPanels && panels.HasVisiblePanels;
            var hasModules = moduleComboBox.Items.Count > 0;
            var isIdle = !isLoading;

            // Apply additionally needs the accepted warning; clear does not.
            applyChangesButton.Enabled = isIdle && hasChanges && isActiveTab && isConnected && warningAccepted;
            clearChangesButton.Enabled = isIdle && hasChanges && isActiveTab && isConnected;
            categoryComboBox.Enabled = isIdle && hasPanels && isActiveTab;
            moduleComboBox.Enabled = isIdle && hasModules && isActiveTab && isConnected && warningAccepted;
            refreshButton.Enabled = isIdle && hasVisiblePanels && isActiveTab && isConnected && warningAccepted;

            exportButton.Visible = false;
        }

        /// <summary>
        /// Awaited from the tab handler. OnApplyClickedAsync starts it without waiting.
        /// </summary>
        async Task LoadHistoryAsync()
        {
            await ReloadHistory();
        }

        /// <summary>
        /// Throws when no panels are registered; OnExportClicked reports that through HandleError.
        /// FileMode.Create overwrites an existing file.
        /// </summary>
        void ExportToXml(String fileName)
        {
            if (panels.Count == 0)
                throw new InvalidOperationException((string)StringDecoder.DecodeText1552());

            using (var stream = new System.IO.FileStream(fileName, System.IO.FileMode.Create))
            {
                var writer = new System.Xml.XmlTextWriter(stream, System.Text.Encoding.UTF8);

                writer.Formatting = System.Xml.Formatting.Indented;
                writer.Indentation = 2;
                writer.Namespaces = false;

                writer.WriteStartDocument();

                // The invariant culture is used for the values, and its name is written as a root
                // attribute so the file reads the same on any locale.
                var culture = System.Globalization.CultureInfo.InvariantCulture;

                // Create top element.
                writer.WriteStartElement((string)StringDecoder.DecodeText459());
                writer.WriteAttributeString((string)StringDecoder.DecodeText242(), culture.Name);

                // Create test element.
                writer.WriteStartElement((string)StringDecoder.DecodeText1553());

                // Every registered panel is written, including panels hidden by the category
                // filter.
                foreach (var panel in panels)
                {
                    writer.WriteStartElement((string)StringDecoder.DecodeText1554());
                    panel.Model.WriteXml(writer, culture);
                    writer.WriteEndElement();
                }

                // Write end element - test.
                writer.WriteEndElement();

                // Write end element - main.
                writer.WriteEndElement();

                writer.Flush();
                writer.Close();
            }
        }

        /// <summary>
        /// Shows the customization warning to the user.
        /// </summary>
        /// <returns>Flag that indicates if user has agreed to the warning.</returns>
        bool ShowWarningDialog()
        {
            // The flag is cleared first, so closing or declining the dialog leaves it false. Only
            // DialogResult.Yes counts as acceptance.
            warningAccepted = false;

            var dialog = new WelmeBex.Controls.DisclaimerDisplay();
            dialog.ShowDisplayNextTimeCheckBox = false;
            dialog.WarningMessage = WelmeBex.Resources.General.Strings.CustomizePageWarningMessage;

            var confirmation = dialog;

            confirmation.SetButtonCaptions(WelmeBex.Resources.General.Strings.YesIAgreeCaption, WelmeBex.Resources.General.Strings.IDoNotAgreeCaption);

            using (var warningForm = new WelmeBex.PopupDialogForm(false))
            {
                warningForm.SetUserControl(confirmation);

                var result = warningForm.ShowDialog(this);

                warningAccepted = result == DialogResult.Yes;
            }
            
            if (warningAccepted)
            {
                MessageBox.Show(this, WelmeBex.Resources.General.Strings.CustomizePageFeatureUseInstructionsText, WelmeBex.Resources.General.Strings.WarningText, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // On decline, the module list, panels and cache are dropped, so nothing declined
                // stays available.
                ResetModuleSelection();
            }

            return warningAccepted;
        }
        
        /// <summary>
        /// Clearing the items leaves SelectedCustomization null, and ClearPanels(true) forces later
        /// reads back to the vehicle.
        /// </summary>
        void ResetModuleSelection()
        {
            moduleComboBox.Items.Clear();
            
            ClearPanels(true);
            
            ShowMessage((string)StringDecoder.DecodeText1551());
        }
        /// <summary>
        /// Sets the given message on the status bar and makes it visible.
        /// </summary>
        /// <param name="message">Message to display. This <see cref="String"/> can be empty or null.</param>
        void SetStatusText(String message)
        {
            // Displaying any message at all?
            if (String.IsNullOrEmpty(message))
            {
                // An empty or null message hides the label, stops the animation and removes the
                // image, leaving nothing behind on the status bar.
                statusLabel.Visible = false;

                // Stop animation.
                iconUpdater.Running = false;

                // No image.
                SetStatusImage(null);
            }
            else
            {
                // Set text.
                statusLabel.Text = message;
                statusLabel.ToolTipText = message;

                statusLabel.Visible = true;
                
                // The timer now supplies the status image through SetStatusImage until a later
                // call stops it.
                iconUpdater.Running = true;
            }
        }


        #region IPage Members
        /// <summary>
        /// Sets the image shown on the status bar.
        /// </summary>
        /// <param name="image">Image to set.</param>
        void SetStatusImage(Image image)
        {
            // Callback for iconUpdater, and also used with null to clear the image.
            statusLabel.Image = image;
        }

        public bool IsPageActive
        {
            get
            {
                return isPageActive;
            }
        }

        /// <summary>
        /// Call this to ensure correct page state.
        /// </summary>
        /// <returns>Task.</returns>
        public async Task SetPageActiveAsync(bool isActive)
        {
            try
            {
                if (isPageActive == isActive)
                    return;

                isPageActive = isActive;

                if (!isPageActive)
                    return;

                // Every activation with a connection and an enabled add-on shows the warning
                // dialog again.
                if (context.Communications.GetModuleSelection().IsConnected() && HasEnabledCustomization)
                {
                    // Captured before the dialog, because ShowWarningDialog overwrites
                    // warningAccepted.
                    var wasNotAccepted = !warningAccepted;

                    // The dialog is shown first; the groups are reread only on acceptance and only
                    // when the module changed or the warning was not accepted before. Example:
                    // first activation with lastModuleId -1 and module 5 reads; a later activation
                    // on module 5 after a previous acceptance does not.
                    if (ShowWarningDialog() && (HasModuleChanged || wasNotAccepted))
                        await BeginCustomizeAsync();
                }
                else
                {
                    ShowRequirementMessage();
                }

                UpdateButtonStates();
            }
            catch (Exception exception)
            {
                HandleError(exception);
            }
        }

        /// <summary>
        /// Reactivation needs no work, because the page keeps its content.
        /// </summary>
        public Task SetPageReactivatedAsync()
        {
            return Task.CompletedTask;
        }
        #endregion

        /// <summary>
        /// Runs on each module-selection change; errors from the marshalled work are shown instead
        /// of propagating to the sender.
        /// </summary>
        async Task OnModuleChangedAsync(object sender, Changes.ChangeEventArgs e)
        {
            try
            {
                // Module change notifications are forwarded through
                // Marshalling.TaskRunner.RunOnUiThread before any control is touched.
                await Marshalling.TaskRunner.RunOnUiThread(CheckWarningAndRefreshAsync);
            }
            catch (Exception exception)
            {
                HandleError(exception);
            }
        }

        /// <summary>
        /// Occurs when the selection of any customization panel changes.
        /// </summary>
        /// <param name="sender"><see cref="SettingPickerControl"/> whose selection has changed.</param>
        /// <param name="e">Handled event arguments.</param>
        void OnPanelChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateButtonStates();
            }
            catch (Exception exception)
            {
                HandleError(exception);
            }
        }
        /// <summary>
        /// An async void event handler, so the catch keeps exceptions from escaping to the message
        /// loop. It uses cached reading (readActive false).
        /// </summary>
        async void OnModuleSelectedAsync(object sender, EventArgs e)
        {
            try
            {
                await LoadCustomizationsAsync(false);
            }
            catch (Exception exception)
            {
                HandleError(exception);
            }
        }
        /// <summary>
        /// Same path as a module selection, but with readActive true, so values are read from the
        /// vehicle again.
        /// </summary>
        async void OnRefreshClickedAsync(object sender, EventArgs e)
        {
            try
            {
                await LoadCustomizationsAsync(true);
            }
            catch (Exception exception)
            {
                HandleError(exception);
            }
        }

        /// <summary>
        /// Occurs when user clicks the Clear Changes button, selects the active setting in all visible panels.
        /// </summary>
        /// <param name="sender"><see cref="ToolStripButton"/> clicked.</param>
        /// <param name="e">Handled event arguments.</param>
        void OnClearChangesClicked(object sender, EventArgs e)
        {
            try
            {
                // Only visible panels are reset; panels hidden by the category filter keep their
                // selection.
                foreach (var panel in panels.VisiblePanels)
                    panel.SelectActiveSetting();
            }
            catch (Exception exception)
            {
                HandleError(exception);
            }
        }

        void OnApplyClickedAsync(object sender, EventArgs e)
        {
            // ApplyChanges writes the chosen settings to the modules. The history reload starts
            // without being awaited, so any exception from that reload is not passed to
            // HandleError.
            ApplyChanges();
            LoadHistoryAsync();
        }

        void OnCategoryChanged(object sender, EventArgs e)
        {
            try
            {
                contentPanel.SuspendLayout();

                try
                {
                    // Show all?
                    if (categoryComboBox.SelectedIndex <= 0)
                    {
                        foreach (var panel in panels)
                            panel.Visible = true;
                    }
                    else
                    {
                        var category = categoryComboBox.SelectedItem as String;

                        // A panel is shown only when its category equals the selected one.
                        // Choosing B hides all panels of category A.
                        foreach (var panel in panels)
                            panel.Visible = String.Equals(category, panel.Model.GetCategory());
                    }

                    // Visibility changes which panels count for hasChanges and hasVisiblePanels,
                    // so the buttons are re-evaluated.
                    UpdateButtonStates();
                }
                finally
                {
                    // The layout is resumed with an immediate relayout, so the shown panels close
                    // up in one pass.
                    contentPanel.ResumeLayout(true);
                }
            }
            catch (Exception exception)
            {
                HandleError(exception);
            }
        }

        async void OnTabChangedAsync(object sender, EventArgs e)
        {
            try
            {
                // Update UI.
                UpdateButtonStates();

                // Save this view for next application launch.
                Reset();

                // Index 1 is the history tab, per the order in InitializeComponent; the history is
                // reloaded each time it is selected.
                if (pageTabs.SelectedIndex == 1)
                {
                    await LoadHistoryAsync();
                }
            }
            catch (Exception exception)
            {
                HandleError(exception);
            }
        }

        void OnExportClicked(object sender, EventArgs e)
        {
            try
            {
                using (var saveFileDialog = new SaveFileDialog())
                {
                    var customization = SelectedCustomization;

                    // The suggested name is the module's name plus a fixed suffix, or a fixed
                    // default when no module is selected.
                    saveFileDialog.FileName = customization is null ? (string)StringDecoder.DecodeText1550() : customization.GetName() + StringDecoder.DecodeText1549();

                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        ExportToXml(saveFileDialog.FileName);
                }
            }
            catch (Exception exception)
            {
                HandleError(exception);
            }
        }

        /// <summary>
        /// Disposes the designer component container before the base class disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and arranges the child controls. Each SuspendLayout and BeginInit is matched by
        /// a ResumeLayout or EndInit at the end. The tab order fixes the active tab at index 0 and
        /// history at 1. The tab, toolbar button and combo box events are wired here. The binding
        /// source is typed to SettingChange so the grid columns bind by property name.
        /// </summary>
        void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            mainContainer = new ToolStripContainer();
            pageTabs = new TabControl();
            activeTab = new TabPage();
            pageLayout = new TableLayoutPanel();
            headerLayout = new TableLayoutPanel();
            iconPicture = new PictureBox();
            titleLabel = new Label();
            contentPanel = new Panel();
            historyTab = new TabPage();
            historyGrid = new DataGridView();
            commandStrip = new ToolStrip();
            exportButton = new ToolStripButton();
            refreshButton = new ToolStripButton();
            refreshSeparator = new ToolStripSeparator();
            applyChangesButton = new ToolStripButton();
            clearChangesButton = new ToolStripButton();
            applySeparator = new ToolStripSeparator();
            moduleLabel = new ToolStripLabel();
            moduleComboBox = new ToolStripComboBox();
            categoryLabel = new ToolStripLabel();
            categoryComboBox = new ToolStripComboBox();
            endSeparator = new ToolStripSeparator();
            statusLabel = new ToolStripLabel();
            keyColumn = new DataGridViewTextBoxColumn();
            moduleColumn = new DataGridViewTextBoxColumn();
            valueColumn = new DataGridViewTextBoxColumn();
            dateColumn = new DataGridViewTextBoxColumn();
            userColumn = new DataGridViewTextBoxColumn();
            historyBindingSource = new BindingSource(components);
            mainContainer.ContentPanel.SuspendLayout();
            mainContainer.TopToolStripPanel.SuspendLayout();
            mainContainer.SuspendLayout();
            pageTabs.SuspendLayout();
            activeTab.SuspendLayout();
            pageLayout.SuspendLayout();
            headerLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)iconPicture).BeginInit();
            historyTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)historyGrid).BeginInit();
            commandStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)historyBindingSource).BeginInit();
            SuspendLayout();
            // 
            // mainContainer.ContentPanel
            // 
            mainContainer.ContentPanel.Controls.Add(pageTabs);
            mainContainer.ContentPanel.Size = new Size(905, 495);
            mainContainer.Dock = DockStyle.Fill;
            mainContainer.Location = new Point(0, 0);
            mainContainer.Name = (string)StringDecoder.DecodeText069();
            mainContainer.Size = new Size(905, 534);
            mainContainer.TabIndex = 0;
            // 
            // mainContainer.TopToolStripPanel
            // 
            mainContainer.TopToolStripPanel.Controls.Add(commandStrip);
            // 
            // pageTabs
            // 
            pageTabs.Alignment = TabAlignment.Bottom;
            pageTabs.Controls.Add(activeTab);
            pageTabs.Controls.Add(historyTab);
            pageTabs.Dock = DockStyle.Fill;
            pageTabs.ItemSize = new Size(42, 28);
            pageTabs.Location = new Point(0, 0);
            pageTabs.Name = (string)StringDecoder.DecodeText215();
            pageTabs.SelectedIndex = 0;
            pageTabs.Size = new Size(905, 495);
            pageTabs.TabIndex = 0;
            pageTabs.SelectedIndexChanged += OnTabChangedAsync;
            // 
            // activeTab
            // 
            activeTab.AutoScroll = true;
            activeTab.Controls.Add(pageLayout);
            activeTab.Location = new Point(4, 4);
            activeTab.Name = (string)StringDecoder.DecodeText1526();
            activeTab.Padding = new Padding(3);
            activeTab.Size = new Size(897, 459);
            activeTab.TabIndex = 0;
            activeTab.Text = (string)StringDecoder.DecodeText1527();
            activeTab.UseVisualStyleBackColor = true;
            // 
            // pageLayout
            // 
            pageLayout.AutoScroll = true;
            pageLayout.AutoSize = true;
            pageLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pageLayout.BackColor = Color.Transparent;
            pageLayout.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            pageLayout.ColumnCount = 1;
            pageLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            pageLayout.Controls.Add(headerLayout, 0, 0);
            pageLayout.Controls.Add(contentPanel, 0, 1);
            pageLayout.Dock = DockStyle.Fill;
            pageLayout.Location = new Point(3, 3);
            pageLayout.Name = (string)StringDecoder.DecodeText1528();
            pageLayout.RowCount = 2;
            pageLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            pageLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            pageLayout.Size = new Size(891, 453);
            pageLayout.TabIndex = 0;
            // 
            // headerLayout
            // 
            headerLayout.ColumnCount = 2;
            headerLayout.ColumnStyles.Add(new ColumnStyle());
            headerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            headerLayout.Controls.Add(iconPicture, 0, 0);
            headerLayout.Controls.Add(titleLabel, 1, 0);
            headerLayout.Dock = DockStyle.Fill;
            headerLayout.Location = new Point(4, 4);
            headerLayout.Name = (string)StringDecoder.DecodeText188();
            headerLayout.RowCount = 1;
            headerLayout.RowStyles.Add(new RowStyle());
            headerLayout.Size = new Size(883, 34);
            headerLayout.TabIndex = 7;
            // 
            // iconPicture
            // 
            iconPicture.BackColor = Color.Transparent;
            iconPicture.Dock = DockStyle.Fill;
            iconPicture.Image = ImageResources.Bitmap178;
            iconPicture.InitialImage = null;
            iconPicture.Location = new Point(3, 3);
            iconPicture.Name = (string)StringDecoder.DecodeText189();
            iconPicture.Size = new Size(24, 28);
            iconPicture.SizeMode = PictureBoxSizeMode.CenterImage;
            iconPicture.TabIndex = 0;
            iconPicture.TabStop = false;
            // 
            // titleLabel
            // 
            titleLabel.AutoSize = true;
            titleLabel.BackColor = Color.Transparent;
            titleLabel.Dock = DockStyle.Fill;
            titleLabel.Font = new Font((string)StringDecoder.DecodeText026(), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(33, 0);
            titleLabel.Name = (string)StringDecoder.DecodeText1529();
            titleLabel.Size = new Size(847, 34);
            titleLabel.TabIndex = 1;
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // contentPanel
            // 
            contentPanel.AutoScroll = true;
            contentPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            contentPanel.BackColor = Color.Transparent;
            contentPanel.Dock = DockStyle.Fill;
            contentPanel.Location = new Point(4, 45);
            contentPanel.Name = (string)StringDecoder.DecodeText1530();
            contentPanel.Size = new Size(883, 404);
            contentPanel.TabIndex = 8;
            // 
            // historyTab
            // 
            historyTab.Controls.Add(historyGrid);
            historyTab.Location = new Point(4, 4);
            historyTab.Name = (string)StringDecoder.DecodeText1531();
            historyTab.Padding = new Padding(3);
            historyTab.Size = new Size(1087, 480);
            historyTab.TabIndex = 1;
            historyTab.Text = (string)StringDecoder.DecodeText1532();
            historyTab.UseVisualStyleBackColor = true;
            // 
            // historyGrid
            // 
            historyGrid.AllowUserToAddRows = false;
            historyGrid.AllowUserToDeleteRows = false;
            historyGrid.AutoGenerateColumns = false;
            historyGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            historyGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            historyGrid.Columns.AddRange(new DataGridViewColumn[] { keyColumn, moduleColumn, valueColumn, dateColumn, userColumn });
            historyGrid.DataSource = historyBindingSource;
            historyGrid.Dock = DockStyle.Fill;
            historyGrid.Location = new Point(3, 3);
            historyGrid.MultiSelect = false;
            historyGrid.Name = (string)StringDecoder.DecodeText1533();
            historyGrid.ReadOnly = true;
            historyGrid.RowHeadersVisible = false;
            historyGrid.Size = new Size(1081, 474);
            historyGrid.TabIndex = 0;
            // 
            // commandStrip
            // 
            commandStrip.Dock = DockStyle.None;
            commandStrip.ImageScalingSize = new Size(32, 32);
            commandStrip.Items.AddRange(new ToolStripItem[] { exportButton, refreshButton, refreshSeparator, applyChangesButton, clearChangesButton, applySeparator, moduleLabel, moduleComboBox, categoryLabel, categoryComboBox, endSeparator, statusLabel });
            commandStrip.Location = new Point(0, 0);
            commandStrip.Name = (string)StringDecoder.DecodeText071();
            commandStrip.Size = new Size(905, 39);
            commandStrip.Stretch = true;
            commandStrip.TabIndex = 0;
            // 
            // exportButton
            // 
            exportButton.Image = ImageResources.Bitmap152;
            exportButton.ImageTransparentColor = Color.Magenta;
            exportButton.Name = (string)StringDecoder.DecodeText258();
            exportButton.Size = new Size(67, 36);
            exportButton.Text = (string)StringDecoder.DecodeText259();
            exportButton.Click += OnExportClicked;
            // 
            // refreshButton
            // 
            refreshButton.Image = ImageResources.Bitmap145;
            refreshButton.ImageTransparentColor = Color.Magenta;
            refreshButton.Name = (string)StringDecoder.DecodeText372();
            refreshButton.Size = new Size(82, 36);
            refreshButton.Text = (string)StringDecoder.DecodeText373();
            refreshButton.Click += OnRefreshClickedAsync;
            // 
            // refreshSeparator
            // 
            refreshSeparator.Name = (string)StringDecoder.DecodeText079();
            refreshSeparator.Size = new Size(6, 39);
            // 
            // applyChangesButton
            // 
            applyChangesButton.Image = ImageResources.Bitmap012;
            applyChangesButton.ImageTransparentColor = Color.Magenta;
            applyChangesButton.Name = (string)StringDecoder.DecodeText1534();
            applyChangesButton.Size = new Size(123, 36);
            applyChangesButton.Text = (string)StringDecoder.DecodeText1535();
            applyChangesButton.Click += OnApplyClickedAsync;
            // 
            // clearChangesButton
            // 
            clearChangesButton.Image = ImageResources.Bitmap171;
            clearChangesButton.ImageTransparentColor = Color.Magenta;
            clearChangesButton.Name = (string)StringDecoder.DecodeText1536();
            clearChangesButton.Size = new Size(119, 36);
            clearChangesButton.Text = (string)StringDecoder.DecodeText1537();
            clearChangesButton.Click += OnClearChangesClicked;
            // 
            // applySeparator
            // 
            applySeparator.Margin = new Padding(3, 0, 3, 0);
            applySeparator.Name = (string)StringDecoder.DecodeText076();
            applySeparator.Size = new Size(6, 39);
            // 
            // moduleLabel
            // 
            moduleLabel.Name = (string)StringDecoder.DecodeText1018();
            moduleLabel.Size = new Size(48, 36);
            moduleLabel.Text = (string)StringDecoder.DecodeText870();
            // 
            // moduleComboBox
            // 
            moduleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            moduleComboBox.Name = (string)StringDecoder.DecodeText1020();
            moduleComboBox.Size = new Size(200, 39);
            moduleComboBox.SelectedIndexChanged += OnModuleSelectedAsync;
            // 
            // categoryLabel
            // 
            categoryLabel.Margin = new Padding(6, 1, 0, 2);
            categoryLabel.Name = (string)StringDecoder.DecodeText1538();
            categoryLabel.Size = new Size(55, 36);
            categoryLabel.Text = (string)StringDecoder.DecodeText089();
            // 
            // categoryComboBox
            // 
            categoryComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            categoryComboBox.Name = (string)StringDecoder.DecodeText1539();
            categoryComboBox.Size = new Size(160, 39);
            categoryComboBox.SelectedIndexChanged += OnCategoryChanged;
            // 
            // endSeparator
            // 
            endSeparator.Name = (string)StringDecoder.DecodeText323();
            endSeparator.Size = new Size(6, 39);
            // 
            // statusLabel
            // 
            statusLabel.Name = (string)StringDecoder.DecodeText539();
            statusLabel.Size = new Size(0, 36);
            // 
            // keyColumn
            // 
            keyColumn.DataPropertyName = (string)StringDecoder.DecodeText460();
            keyColumn.HeaderText = (string)StringDecoder.DecodeText460();
            keyColumn.Name = (string)StringDecoder.DecodeText1540();
            keyColumn.ReadOnly = true;
            // 
            // moduleColumn
            // 
            moduleColumn.DataPropertyName = (string)StringDecoder.DecodeText870();
            moduleColumn.HeaderText = (string)StringDecoder.DecodeText870();
            moduleColumn.Name = (string)StringDecoder.DecodeText1541();
            moduleColumn.ReadOnly = true;
            // 
            // valueColumn
            // 
            valueColumn.DataPropertyName = (string)StringDecoder.DecodeText014();
            valueColumn.HeaderText = (string)StringDecoder.DecodeText014();
            valueColumn.Name = (string)StringDecoder.DecodeText015();
            valueColumn.ReadOnly = true;
            // 
            // dateColumn
            // 
            dateColumn.DataPropertyName = (string)StringDecoder.DecodeText1542();
            dateColumn.HeaderText = (string)StringDecoder.DecodeText1543();
            dateColumn.Name = (string)StringDecoder.DecodeText1544();
            dateColumn.ReadOnly = true;
            // 
            // userColumn
            // 
            userColumn.DataPropertyName = (string)StringDecoder.DecodeText1545();
            userColumn.HeaderText = (string)StringDecoder.DecodeText1546();
            userColumn.Name = (string)StringDecoder.DecodeText1547();
            userColumn.ReadOnly = true;
            // 
            // historyBindingSource
            // 
            historyBindingSource.DataSource = typeof(SettingChange);
            // 
            // CustomizationPage
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(mainContainer);
            Name = (string)StringDecoder.DecodeText1548();
            Size = new Size(905, 534);
            mainContainer.ContentPanel.ResumeLayout(false);
            mainContainer.TopToolStripPanel.ResumeLayout(false);
            mainContainer.TopToolStripPanel.PerformLayout();
            mainContainer.ResumeLayout(false);
            mainContainer.PerformLayout();
            pageTabs.ResumeLayout(false);
            activeTab.ResumeLayout(false);
            activeTab.PerformLayout();
            pageLayout.ResumeLayout(false);
            headerLayout.ResumeLayout(false);
            headerLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)iconPicture).EndInit();
            historyTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)historyGrid).EndInit();
            commandStrip.ResumeLayout(false);
            commandStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)historyBindingSource).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Unlike SetPageActiveAsync, this rereads after an accepted warning whether or not the
        /// module id changed, and only while the page is active.
        /// </summary>
        async Task CheckWarningAndRefreshAsync()
        {
            var isConnected = context.Communications.GetModuleSelection().IsConnected();

            if (isConnected && isPageActive && HasEnabledCustomization && ShowWarningDialog())
                await BeginCustomizeAsync();

            // On disconnect, panels and cached groups are dropped, so a reconnect reads fresh
            // data.
            if (!isConnected)
                ClearPanels(true);

            UpdateButtonStates();
        }
        /// <summary>
        /// VisiblePanels is evaluated lazily, so each enumeration reflects current visibility.
        /// Control.Visible also reports false when a parent is hidden.
        /// </summary>
        private class PanelList : List<SettingPickerControl>
        {
            /// <summary>
            /// Gets a list of all the visible panels.
            /// </summary>
            internal IEnumerable<SettingPickerControl> VisiblePanels
            {
                get
                {
                    return this.Where(panel => panel.Visible);
                }
            }

            /// <summary>
            /// Gets a flag that indicates if any of the panels are visible.
            /// </summary>
            internal bool HasVisiblePanels
            {
                get
                {
                    return VisiblePanels.Any();
                }
            }
        }

        /// <summary>
        /// The setting groups read from each module of the active customization, kept so that a module chosen
        /// again is shown without reading it again. Modules keep the order in which they were first stored.
        /// </summary>
        private class ConfigurationStore
        {
            readonly List<Customizations.Customization> modules = new List<Customizations.Customization>();
            readonly Dictionary<Customizations.Customization, ReadOnlyCollection<SettingGroup>> groups = new Dictionary<Customizations.Customization, ReadOnlyCollection<SettingGroup>>();

            /// <summary>
            /// Stores the groups read from the given module, replacing any stored before.
            /// </summary>
            internal void SetGroups(Customizations.Customization module, IList<SettingGroup> moduleGroups)
            {
                if (!groups.ContainsKey(module))
                    modules.Add(module);

                groups[module] = new ReadOnlyCollection<SettingGroup>(moduleGroups);
            }

            /// <summary>
            /// Gets the groups stored for the given module, or null when none were stored.
            /// </summary>
            internal ReadOnlyCollection<SettingGroup> GetGroups(Customizations.Customization module)
            {
                ReadOnlyCollection<SettingGroup> moduleGroups;

                return groups.TryGetValue(module, out moduleGroups) ? moduleGroups : null;
            }

            /// <summary>
            /// Gets the modules that have stored groups.
            /// </summary>
            internal ReadOnlyCollection<Customizations.Customization> GetModules()
            {
                return modules.AsReadOnly();
            }
        }

        /// <summary>
        /// Combo box entry for a module. The combo box shows ToString, which is the module's
        /// display name.
        /// </summary>
        class CustomizationItem
        {
            internal CustomizationItem(Customizations.Customization customization)
            {
                Customization = customization;
            }

            internal Customizations.Customization Customization { get; }

            public override string ToString()
            {
                return Customization.GetDisplayName();
            }
        }


        /// <summary>
        /// Rebuilds the module list. For each module of the active customization it reads the
        /// groups on the thread pool, one module at a time, and stores only modules with at least
        /// one group. The return statements inside the try still run the finally block.
        /// </summary>
        private async void LoadCustomizations()
        {
            this.moduleComboBox.Items.Clear();
            var customization = this.ActiveCustomization;
            // Without an active customization, or when its __n70970a8eff89de09276faf7b check
            // fails, only the requirement message is shown and nothing is read.
            if (customization == null || !customization.__n70970a8eff89de09276faf7b())
            {
                this.ShowRequirementMessage();
                return;
            }
            this.SetLoading(true);
            this.SetStatusText(Strings.ReadingDataText);
            try
            {
                // A fresh store replaces any previous cache, so modules from an earlier vehicle do
                // not remain listed.
                this.configurationStore = new ConfigurationStore();
                foreach (var module in customization.GetModules())
                {
                    var groups = await Task.Run(() => ReadSettingGroups(module.__nb74ea98354e532073bd218af()));
                    if (groups.Count > 0) this.configurationStore.SetGroups(module, groups);
                }
                this.lastModuleId = this.context.Communications.GetModuleSelection().GetModuleId();
                var modules = this.configurationStore.GetModules();
                if (modules.Count == 0)
                {
                    this.ShowMessage(Strings.NoAvailableCustomizationsForThisVehicleText);
                    return;
                }
                this.moduleComboBox.Items.AddRange(modules.Select(module => new CustomizationItem(module)).ToArray());
                // Selecting the first entry raises SelectedIndexChanged, which runs
                // OnModuleSelectedAsync and loads that module's groups from the cache path.
                if (this.moduleComboBox.Items.Count > 0)
                    this.moduleComboBox.SelectedIndex = 0;
            }
            catch (Exception e)
            {
                this.HandleError(e);
            }
            finally
            {
                this.SetStatusText(null);
                this.SetLoading(false);
            }
        }
        /// <summary>
        /// Binding is suspended while the list is cleared and refilled, so the grid redraws once.
        /// Entries are added newest first by Time, each wrapped in a SettingChange for the grid
        /// columns. Binding resumes even if fetching fails.
        /// </summary>
        private async Task ReloadHistory()
        {
            this.historyBindingSource.SuspendBinding();
            try
            {
                this.historyBindingSource.Clear();
                var records = (await this.context.cZCif.__n812ae1ee29a4df132d49170b()).OrderByDescending(entry => entry.Time);
                foreach (var record in records)
                    this.historyBindingSource.Add(new SettingChange(record));
            }
            finally
            {
                this.historyBindingSource.ResumeBinding();
            }
        }

        /// <summary>
        /// Does nothing without an active customization or a cache. The module is read again when
        /// it has no cached groups or reload is true, and the result is stored before being shown;
        /// otherwise the cached groups are shown.
        /// </summary>
        private async Task LoadModuleSettings(Customizations.Customization module, bool reload)

        {
            if (this.ActiveCustomization != null)
            {
                var store = this.configurationStore;
                if (store != null)
                {
                    ReadOnlyCollection<SettingGroup> groups;
                    if ((groups = store.GetGroups(module)) == null || reload)
                    {
                        var loaded = await Task.Run(() => ReadModuleSettingGroups(module.__nb74ea98354e532073bd218af()));
                        store.SetGroups(module, loaded);
                        this.PopulateCustomizations(store.GetGroups(module));
                    }
                    else
                        this.PopulateCustomizations(groups);
                }
            }
        }
        /// <summary>
        /// A panel counts when it has a selected setting. After the user confirms the count,
        /// settings are applied one at a time on the thread pool, and each panel shows its own
        /// status.
        /// </summary>
        private async void ApplyChanges()
        {
            try
            {
                if (this.ActiveCustomization == null)
                    return;
                var selected = this.panels.VisiblePanels.Where(panel => panel.SelectedSetting != null).ToList();
                if (selected.Count > 0 &&
                    MessageBox.Show(this, string.Format((string)StringDecoder.fje(),
                                                           selected.Count), Strings.ApplyChangesCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    this.SetStatusText(Strings.ApplyingChangesEllipsisText);
                    this.SetLoading(true);
                    try
                    {
                        var updates = new List<StatusUpdate>(selected.Count);
                        var failures = 0;
                        try
                        {
                            foreach (var panel in selected)
                            {
                                var setting = panel.SelectedSetting;
                                var status = await Task.Run(() => ApplySetting(setting));
                                panel.ShowStatus(status);
                                updates.Add(status);
                                if (!status.Succeeded())
                                    failures++;
                            }
                        }
                        finally
                        {
                            // Runs even when an apply throws, so the updates collected so far are
                            // recorded. Example: with three panels, if the second throws, one
                            // update is recorded and the exception reaches HandleError after the
                            // status and loading flag are reset.
                            await this.context.cZCif.__nd745af42639b459cd2e9de18(updates);
                        }
                        // Failures are counted from statuses that did not succeed; for three
                        // applies with one failure the message reports 1.
                        if (failures > 0)
                            MessageBox.Show(this, string.Format((string)StringDecoder.fjf(), failures), (string)StringDecoder.fjg(),
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        this.SetStatusText(null);
                        this.SetLoading(false);
                    }
                }
            }
            catch (Exception e)
            {
                this.HandleError(e);
            }
        }
    }
}
