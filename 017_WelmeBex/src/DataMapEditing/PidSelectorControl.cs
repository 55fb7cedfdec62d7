/*
 * Shows a tabbed picker of loggable values taken from several sources and reports which one the
 * user picks. Load stores the host context and, when the scan tool is connected, keeps its
 * supported PIDs as a filter. RebuildSelList then fills each tab's list, removes the tabs that the
 * HTTP check or the plugin state rule out, and appends a tab for the active ECU. Double-clicks in
 * every list reach one handler that raises ItemSelected, while GetSelectedItems and GetAllItems
 * read whichever tab is showing. ReloadData and BeginUserPidRefresh queue their list work on the
 * UI thread through TaskRunner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using WelmeBex.Controls.Common;
using WelmeBex;
using WelmeBex.Interfaces;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using App.Options;
using App.Text;
using Client;
using Marshalling;
using WelmeBex.OBD2.Plugins;
using WelmeBex.Utilities;
using UserPIDLoggableItem = WelmeBex.OBD2.Applications.UserPIDLoggableItem;
using PIDPluginLoggableItem = WelmeBex.OBD2.Applications.PIDPluginLoggableItem;
using UserDefinedPIDList = WelmeBex.OBD2.Applications.UserDefinedPIDList;
using WelmeBex.OBD2;

namespace DataMapEditing
{
    /// <summary>
    /// Icon and TitleText serve IHasDisplayOptions, and ApplyResourceStrings serves
    /// IApplyResources.
    /// </summary>
    public class PidSelectorControl : UserControl, IHasDisplayOptions, IApplyResources
    {
        /// <summary>
        /// When true, the SAE list shows only PIDs found in ValidMIDs; FilterEnabled reads and
        /// changes it.
        /// </summary>
        bool m_ValidateInSAE = true;

        #region Private Members 

        /// <summary>
        /// Set by Load; when true, BuildListOfValidMids adds nothing to the SAE list.
        /// </summary>
        private bool m_IsObd1Vehicle;

        /// <summary>
        /// Null until Load runs; every rebuild reads the scan tool through it, so Load must come
        /// before FilterEnabled changes, ReloadData or RebuildCustomTab.
        /// </summary>
        private IHostContext m_ScanContext;

        /// <summary>
        /// The single tab built for the active ECU, or null when there is none; RebuildCustomTab
        /// replaces it each time.
        /// </summary>
        private PluginTabPage m_TargetECUTab;

        /// <summary>
        /// Supported PIDs used as the SAE filter; null means no filtering. Load sets it only when
        /// connected, and ReloadData clears it when disconnected.
        /// </summary>
        private HashSet<PID> ValidMIDs;

        #endregion

        public PidSelectorControl()
        {
            // Must run first, because every list and tab field used below is created there.
            InitializeComponent();
            // Replaces the tab texts the designer set with resource strings.
            ApplyResourceStrings();

            // Sorted is turned on here, after the designer has run, so these lists show their
            // items in order.
            listValidMids.UnderlyingListBox.Sorted = true;
            sel_PIDs.UnderlyingListBox.Sorted = true;
            availablePIDsBox.UnderlyingListBox.Sorted = true;
            fuelPIDs.UnderlyingListBox.Sorted = true;
            availableAdapterPIDsBox.UnderlyingListBox.Sorted = true;
            systemPIDs.UnderlyingListBox.Sorted = true;

            // The designer hid the search box on every list; only these four get it back, while
            // the adapter and system lists stay without one.
            listValidMids.SearchBoxVisible = true;
            availablePIDsBox.SearchBoxVisible = true;
            fuelPIDs.SearchBoxVisible = true;
            sel_PIDs.SearchBoxVisible = true;

            // One handler serves every list; the ECU tab's list is wired separately in
            // RebuildCustomTab.
            listValidMids.ItemDoubleClicked += listValidMids_PIDSelected;
            sel_PIDs.ItemDoubleClicked += listValidMids_PIDSelected;
            availableUserPIDsControl.ItemDoubleClicked += listValidMids_PIDSelected;
            availablePIDsBox.ItemDoubleClicked += listValidMids_PIDSelected;
            fuelPIDs.ItemDoubleClicked += listValidMids_PIDSelected;
            availableAdapterPIDsBox.ItemDoubleClicked += listValidMids_PIDSelected;
            systemPIDs.ItemDoubleClicked += listValidMids_PIDSelected;
        }
        /// <summary>
        /// Rebuilds the SAE list only when the value changes. For example, switching true to false
        /// adds numeric, non-calculated PIDs the vehicle did not report as supported.
        /// </summary>
        public bool FilterEnabled { get { return m_ValidateInSAE; }
            set
            {
                if (m_ValidateInSAE != value)
                {
                    m_ValidateInSAE = value;
                    BuildListOfValidMids();
                }
            }
        }

        /// <summary>
        /// The getter checks only listValidMids, but the setter changes both listValidMids and
        /// sel_PIDs; the other lists keep their mode.
        /// </summary>
        public bool MultiSelect
        {
            get { return this.listValidMids.UnderlyingListBox.SelectionMode != SelectionMode.One; }
            set 
            {
                SelectionMode mode = value ? SelectionMode.MultiSimple : SelectionMode.One;
                listValidMids.UnderlyingListBox.SelectionMode = mode;
                sel_PIDs.UnderlyingListBox.SelectionMode = mode;
            }
        }

        /// <summary>
        /// The new keyword hides UserControl's Load event. This overload passes true, so its SAE
        /// list comes out empty.
        /// </summary>
        public new void Load(IHostContext scanContext)
        {
            this.Load(scanContext, true);
        }

        /// <summary>
        /// Can be called again after construction to re-read the tab texts from the resources.
        /// </summary>
        public void ApplyResourceStrings()
        {
            fuelTab.Text = Strings.FuelText;
            userTab.Text = Strings.UserDefinedPIDsText;
            saeTab.Text = Strings.SAEPidsText;
            pluginTab.Text = Strings.PidPluginsText;
            calculatedSaeTab.Text = Strings.CalculatedPidsText;
            adapterTab.Text = Strings.AdapterText;
            systemTab.Text = Strings.SystemText;
        }

        /// <summary>
        /// When the tool is not connected, ValidMIDs keeps its earlier value, which is null on a
        /// first load and so means no filtering.
        /// </summary>
        public new void Load(IHostContext scanContext, bool isObd1Vehicle)
        {
            m_ScanContext = scanContext;
            m_IsObd1Vehicle = isObd1Vehicle;

            if (m_ScanContext.ScanTool.Connected)
            {
                SetValidMids(m_ScanContext.ScanTool.GetSupportedPIDs());
            }
            
            // Builds the SAE list too, then the rest of the tabs.
            RebuildSelList();
        }

        /// <summary>
        /// Each Remove method checks Contains first, so calling it when the tab is already gone
        /// does nothing.
        /// </summary>
        public void RemoveFuelTab()
        {
            if (this.tabControl.TabPages.Contains(fuelTab))
            {
                this.tabControl.TabPages.Remove(fuelTab);
            }
        }

        public void RemoveCalculatedTab()
        {
            if (this.tabControl.TabPages.Contains(calculatedSaeTab))
            {
                this.tabControl.TabPages.Remove(calculatedSaeTab);
            }
        }

        public void RemoveAdapterTab()
        {
            if (this.tabControl.TabPages.Contains(adapterTab))
            {
                this.tabControl.TabPages.Remove(adapterTab);
            }
        }

        public void RemoveSystemTab()
        {
            if (this.tabControl.TabPages.Contains(systemTab))
            {
                this.tabControl.TabPages.Remove(systemTab);
            }
        }

        public void RemovePluginsTab()
        {
            if (this.tabControl.TabPages.Contains(pluginTab))
            {
                this.tabControl.TabPages.Remove(pluginTab);
            }
        }

        /// <summary>
        /// Only detaches the tab; m_TargetECUTab stays set, so the next RebuildCustomTab still
        /// unhooks and disposes it.
        /// </summary>
        public void RemoveCustomTab()
        {
            if (m_TargetECUTab != null)
            {
                if (this.tabControl.TabPages.Contains(m_TargetECUTab))
                {
                    this.tabControl.TabPages.Remove(m_TargetECUTab);
                }
            }
        }

        /// <summary>
        /// Duplicates in the array collapse into one entry of the set; a null array makes the
        /// HashSet constructor throw ArgumentNullException.
        /// </summary>
        private void SetValidMids(PID[] pidList)
        {
            this.ValidMIDs = new HashSet<PID>(pidList);
        }

        private void BuildListOfValidMids()
        {
            // EndUpdate sits in finally so the list resumes painting even if the scan tool call
            // throws.
            listValidMids.BeginUpdate();
            try
            {
                listValidMids.Clear();
                IEnumerable<PID> pidsToAdd;
                if (m_IsObd1Vehicle)
                {
                    // The program carries no OBD-I definitions, so an OBD-I vehicle lists none.
                    pidsToAdd = new PID[0];
                }
                else
                {
                    pidsToAdd = m_ScanContext.ScanTool.GetNumericPIDs();
                }
                // Example: with the filter on and ValidMIDs holding only PID A, a numeric
                // non-calculated PID B is skipped; with the filter off, B is listed.
                foreach (PID pid in pidsToAdd)
                {
                    //If a filter is configured and the PID is NOT present in the filter, do not show it
                    if (ValidMIDs == null || !m_ValidateInSAE || ValidMIDs.Contains(pid))
                    {
                        // Calculated values, which the scan tool does not read from the vehicle,
                        // are left out even when the filter is off or no supported set is known;
                        // the fuel tab lists them.
                        if (!pid.IsCalculated)
                            listValidMids.AddItem(new PIDLoggableItem(pid));
                    }
                }
            }
            finally
            {
                listValidMids.EndUpdate();
            }
        }

        private void RebuildSelList()
        {
            // The SAE list is rebuilt first, using the current ValidMIDs and m_IsObd1Vehicle.
            BuildListOfValidMids();

            sel_PIDs.BeginUpdate();
            try
            {
                sel_PIDs.Clear();
                // sel_PIDs, on the fuel tab, lists PID.Custom.All with no supported-PID filter and
                // no OBD-I check.
                foreach (PID pid in PID.Custom.All)
                {
                    sel_PIDs.AddItem(new PIDLoggableItem(pid));
                }
            }
            finally
            {
                sel_PIDs.EndUpdate();
            }

            availableAdapterPIDsBox.BeginUpdate();
            try
            {
                availableAdapterPIDsBox.Clear();
                // The program reads no values from the adapter itself, so this list stays empty.
                foreach (PID pid in new PID[0])
                {
                    availableAdapterPIDsBox.AddItem(new PIDLoggableItem(pid));
                }
            }
            finally
            {
                availableAdapterPIDsBox.EndUpdate();
            }

            systemPIDs.BeginUpdate();
            try
            {
                systemPIDs.Clear();

                // Nor does it keep values of its own system, so this list stays empty too.
                foreach (PID pid in new PID[0])
                {
                    systemPIDs.AddItem(new PIDLoggableItem(pid));
                }
            }
            finally
            {
                systemPIDs.EndUpdate();
            }

            // Only when this check passes do the user, calculated and plugin tabs get filled;
            // otherwise all three are removed, and nothing here adds them back.
            if (SyncClient.IsValid.Current.Http)
            {
                // Shows the user list without the refresh that BeginUserPidRefresh later requests
                // with RefreshDisplay(true).
                availableUserPIDsControl.Init(m_ScanContext, true);
                availableUserPIDsControl.RefreshDisplay(false);

                availablePIDsBox.BeginUpdate();
                try
                {
                    availablePIDsBox.Clear();
                    // availablePIDsBox, on calculatedSaeTab, gets one FuelLoggableItem per
                    // FuelDisplayType value.
                    foreach (WelmeBex.Utilities.Fuel.FuelDisplayType fuelDisplayType in Enum.GetValues(typeof(WelmeBex.Utilities.Fuel.FuelDisplayType))) 
                    {
                        availablePIDsBox.AddItem(new WelmeBex.Utilities.FuelLoggableItem(fuelDisplayType));
                    }
                }
                finally
                {
                    availablePIDsBox.EndUpdate();
                }

                // With no plugins the plugin tab is removed; otherwise fuelPIDs, which sits on
                // pluginTab, gets one item per plugin descriptor.
                if (!PIDPluginManager.HasPlugins)
                {
                    RemovePluginsTab();
                }
                else
                {
                    fuelPIDs.BeginUpdate();
                    try
                    {
                        fuelPIDs.Clear();
                        foreach (PIDPluginDescriptor plugin in PIDPluginManager.Plugins)
                        {
                            fuelPIDs.AddItem(new PIDPluginLoggableItem(plugin));
                        }
                    }
                    finally
                    {
                        fuelPIDs.EndUpdate();
                    }
                }
            }
            else
            {
                tabControl.TabPages.Remove(userTab);
                tabControl.TabPages.Remove(calculatedSaeTab);
                tabControl.TabPages.Remove(pluginTab);
            }

            // Runs last, so the ECU tab comes after every other tab.
            RebuildCustomTab();
        }

        public void RebuildCustomTab()
        {
            if (m_TargetECUTab != null)
            {
                // The handler is unhooked and the tab removed before disposal, so the old list can
                // no longer raise selections.
                m_TargetECUTab.HostedControl.ItemDoubleClicked -= listValidMids_PIDSelected;
                tabControl.TabPages.Remove(m_TargetECUTab);
                m_TargetECUTab.Dispose();
                m_TargetECUTab = null;
            }

            // Takes the first entry whose ECU equals the active ECU; FirstOrDefault yields null
            // when none matches.
            SupportedPIDs targetECU = m_ScanContext.ScanTool.GetSupportedPIDsByECU().FirstOrDefault(ecu => ecu.ECU == m_ScanContext.ScanTool.ActiveECU); 

            // A tab is added only for an ECU with at least one PID; otherwise m_TargetECUTab stays
            // null.
            if (targetECU != null && targetECU.Count > 0)
            {
                m_TargetECUTab = new PluginTabPage(targetECU.ECUName);
                SelectablePIDsListBox targetPIDControl = new SelectablePIDsListBox
                {
                    Dock = DockStyle.Fill
                };
                targetPIDControl.PopulateControl(targetECU);
                m_TargetECUTab.HostControl(targetPIDControl);
                tabControl.TabPages.Add(m_TargetECUTab);                

                targetPIDControl.ItemDoubleClicked += listValidMids_PIDSelected;
            }
        }

        /// <summary>
        /// Shows the exception's message in an error box owned by this control.
        /// </summary>
        private void HandleExceptions(Exception err)
        {
            MessageBox.Show(this, err.Message, WelmeBex.Resources.General.Strings.ErrorText, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Maps the showing tab to its list: saeTab to listValidMids, fuelTab to sel_PIDs,
        /// calculatedSaeTab to availablePIDsBox, pluginTab to fuelPIDs, adapterTab and systemTab to
        /// their own boxes.
        /// </summary>
        internal LoggableItem[] GetSelectedItems()
        {
            #region Get the tab that we're displaying

            SearchableListBox listBoxToReturn;

            //If we're on one of the members, return them
            if (tabControl.SelectedTab == saeTab)
            {
                listBoxToReturn = listValidMids;
            }
            else if (tabControl.SelectedTab == fuelTab)
            {
                listBoxToReturn = sel_PIDs;
            }
            else if (tabControl.SelectedTab == calculatedSaeTab)
            {
                listBoxToReturn = availablePIDsBox;
            }
            else if (tabControl.SelectedTab == userTab)
            {
                // The user tab yields at most one entry, built from the current command.
                if (availableUserPIDsControl.SelectedItem == null)
                {
                    return new LoggableItem[0];
                }
                var retArr = new LoggableItem[1];
                retArr[0] = new UserPIDLoggableItem(availableUserPIDsControl.SelectedItem);
                return retArr;
            }
            else if (tabControl.SelectedTab == pluginTab)
            {
                listBoxToReturn = fuelPIDs;
            }
            else if (tabControl.SelectedTab == adapterTab)
            {
                listBoxToReturn = availableAdapterPIDsBox;
            }
            else if (tabControl.SelectedTab == systemTab)
            {
                listBoxToReturn = systemPIDs;
            }
            //Retrieve the additional PIDs if they are the currently selected tab
            else
            {
                // Any other tab is treated as the ECU tab when it is a PluginTabPage, and its
                // hosted list is asked directly; any other page yields an empty array.
                PluginTabPage additionalPidsTab = tabControl.SelectedTab as PluginTabPage;
                if (additionalPidsTab != null)
                {
                    return additionalPidsTab.HostedControl.GetSelectedItemsAsHolder();
                }
                else
                {
                    return new LoggableItem[0];
                }
            }
            #endregion

            //Copy the items of the list back; return it
            List<LoggableItem> selectedItems = new List<LoggableItem>(listBoxToReturn.SelectedItems.Count);
            // The foreach casts each selected entry to LoggableItem, so these lists must hold only
            // LoggableItem objects.
            foreach (LoggableItem wrapper in listBoxToReturn.SelectedItems)
            {
                selectedItems.Add(wrapper);
            }
            return selectedItems.ToArray();
        }

        /// <summary>
        /// Uses the same tab-to-list mapping as GetSelectedItems, but returns every item rather
        /// than only the selected ones.
        /// </summary>
        internal LoggableItem[] GetAllItems()
        {
            #region Get the tab that we're displaying
            SearchableListBox listBoxToReturn;

            //If we're on one of the members, return them
            if (tabControl.SelectedTab == saeTab)
            {
                listBoxToReturn = listValidMids;
            }
            else if (tabControl.SelectedTab == fuelTab)
            {
                listBoxToReturn = sel_PIDs;
            }
            else if (tabControl.SelectedTab == userTab)
            {
                // For the user tab the items come from UserPIDManager, not from the control, so
                // all user PIDs are returned whatever the control shows.
                UserPID[] UserPIDs = WelmeBex.OBD2.UserPIDManager.GetPIDs();
                List<LoggableItem> Holders = new List<LoggableItem>();
                foreach(UserPID Pid in UserPIDs)
                {
                    Holders.Add(new UserPIDLoggableItem(Pid));
                }
                return Holders.ToArray();
            }
            else if (tabControl.SelectedTab == calculatedSaeTab)
            {
                listBoxToReturn = availablePIDsBox;
            }
            else if (tabControl.SelectedTab == pluginTab)
            {
                listBoxToReturn = fuelPIDs;
            }
            else if (tabControl.SelectedTab == adapterTab)
            {
                listBoxToReturn = availableAdapterPIDsBox;
            }
            else if (tabControl.SelectedTab == systemTab)
            {
                listBoxToReturn = systemPIDs;
            }
            //Retrieve the additional PIDs if they are the currently selected tab
            else
            {
                PluginTabPage additionalPidsTab = tabControl.SelectedTab as PluginTabPage;
                if (additionalPidsTab != null)
                {
                    return additionalPidsTab.HostedControl.GetAllItemsAsHolder();
                }
                else
                {
                    return new LoggableItem[0];
                }
            }
            #endregion

            //Copy the items of the list back; return it
            List<LoggableItem> returnedArr = new List<LoggableItem>(listBoxToReturn.UnderlyingListBox.Items.Count);
            foreach (LoggableItem wrapper in listBoxToReturn.UnderlyingListBox.Items)
            {
                returnedArr.Add(wrapper);
            }
            return returnedArr.ToArray();
        }

        /// <summary>
        /// Unlike Load, this clears ValidMIDs when disconnected, so the rebuilt SAE list is
        /// unfiltered; only the SAE list is rebuilt.
        /// </summary>
        internal void ReloadData()
        {
            if (m_ScanContext.ScanTool.Connected)
            {
                SetValidMids(m_ScanContext.ScanTool.GetSupportedPIDs());
            }
            else
            {
                this.ValidMIDs = null;
            }
            // The rebuild is queued onto the UI thread, so the list changes after this method
            // returns.
            TaskRunner.RunOnUiThread(RebuildValidMids);
        }

        /// <summary>
        /// Runs only under the same HTTP check that keeps the user tab in RebuildSelList.
        /// </summary>
        internal void BeginUserPidRefresh()
        {
            if (SyncClient.IsValid.Current.Http)
            {
                TaskRunner.RunOnUiThread(RefreshUserPids);
            }
        }

        /// <summary>
        /// One handler serves every list. Items that are neither LoggableItem nor UserPID are
        /// ignored, so no event is raised for them.
        /// </summary>
        private void listValidMids_PIDSelected(object sender, ListBoxItemEventArgs e)
        {
            // Exceptions thrown by ItemSelected subscribers also land in this catch and are shown
            // in a message box.
            try
            {
                LoggableItem convertedItem = null;
                if(e.Item is LoggableItem)
                {
                    convertedItem = (LoggableItem)e.Item;
                }
                else if(e.Item is UserPID)
                {
                    // The UserPID is wrapped so that subscribers always receive a LoggableItem.
                    convertedItem = new UserPIDLoggableItem((UserPID)e.Item);
                }
                if (convertedItem != null)
                    OnItemSelected(new SelectedItemEventArgs(convertedItem));
                
            }
            catch (Exception err)
            {
                HandleExceptions(err);
            }
        }

        /// <summary>
        /// Raised when the user has selected a PID in this view.
        /// </summary>
        internal event EventHandler<SelectedItemEventArgs> ItemSelected;

        /// <summary>
        /// Copying the delegate to a local keeps the null check and the call on the same value,
        /// even if a subscriber detaches in between.
        /// </summary>
        protected void OnItemSelected(SelectedItemEventArgs e)
        {
            EventHandler<SelectedItemEventArgs> handler = this.ItemSelected;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// Always null, so no icon is supplied.
        /// </summary>
        public System.Drawing.Icon Icon
        {
            get { return null; }
        }

        public string TitleText
        {
            get { return WelmeBex.Resources.General.Strings.PIDSelectorText; }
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
        /// Runs on the UI thread after ReloadData; errors are shown in a message box instead of
        /// escaping the queued call.
        /// </summary>
        private void RebuildValidMids()
        {
            try
            {
                BuildListOfValidMids();
            }
            catch (Exception err)
            {
                HandleExceptions(err);
            }
        }

        /// <summary>
        /// Queued by BeginUserPidRefresh; errors are shown the same way.
        /// </summary>
        private void RefreshUserPids()
        {
            try
            {
                availableUserPIDsControl.RefreshDisplay(true);
            }
            catch (Exception err)
            {
                HandleExceptions(err);
            }
        }

        /// <summary>
        /// A tab page with the ability to contain pids
        /// </summary>
        private class PluginTabPage : TabPage
        {
            internal PluginTabPage(string tabText)
                : base(tabText)
            {
            }

            /// <summary>
            /// HostedControl stays null until this is called; RebuildCustomTab calls it right after
            /// creating the tab.
            /// </summary>
            internal void HostControl(SelectablePIDsListBox currentPidsListControl)
            {
                HostedControl = currentPidsListControl;
                Controls.Add(currentPidsListControl);
            }

            internal SelectablePIDsListBox HostedControl { get; private set; }
        }

        #region Designer code
        /// <summary>
        /// Never assigned a container here, so Dispose's components branch does nothing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage saeTab;
        private WelmeBex.Controls.Common.SearchableListBox listValidMids;
        private System.Windows.Forms.TabPage fuelTab;
        private WelmeBex.Controls.Common.SearchableListBox sel_PIDs;
        private System.Windows.Forms.TabPage adapterTab;
        private WelmeBex.Controls.Common.SearchableListBox availableAdapterPIDsBox;
        private System.Windows.Forms.TabPage userTab;
        private System.Windows.Forms.TabPage pluginTab;
        private WelmeBex.Controls.Common.SearchableListBox fuelPIDs;
        private UserDefinedPIDList availableUserPIDsControl;
        private System.Windows.Forms.TabPage calculatedSaeTab;
        private WelmeBex.Controls.Common.SearchableListBox availablePIDsBox;
        private System.Windows.Forms.TabPage systemTab;
        private WelmeBex.Controls.Common.SearchableListBox systemPIDs;

        /// <summary>
        /// Builds the seven tabs and their lists in their fixed order. Several names and texts come
        /// from StringDecoder, and ApplyResourceStrings overwrites the tab texts afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.saeTab = new System.Windows.Forms.TabPage();
            this.listValidMids = new WelmeBex.Controls.Common.SearchableListBox();
            this.fuelTab = new System.Windows.Forms.TabPage();
            this.sel_PIDs = new WelmeBex.Controls.Common.SearchableListBox();
            this.adapterTab = new System.Windows.Forms.TabPage();
            this.availableAdapterPIDsBox = new WelmeBex.Controls.Common.SearchableListBox();
            this.userTab = new System.Windows.Forms.TabPage();
            this.availableUserPIDsControl = new UserDefinedPIDList();
            this.calculatedSaeTab = new System.Windows.Forms.TabPage();
            this.availablePIDsBox = new WelmeBex.Controls.Common.SearchableListBox();
            this.pluginTab = new System.Windows.Forms.TabPage();
            this.fuelPIDs = new WelmeBex.Controls.Common.SearchableListBox();
            this.systemTab = new System.Windows.Forms.TabPage();
            this.systemPIDs = new WelmeBex.Controls.Common.SearchableListBox();
            this.tabControl.SuspendLayout();
            this.saeTab.SuspendLayout();
            this.fuelTab.SuspendLayout();
            this.adapterTab.SuspendLayout();
            this.userTab.SuspendLayout();
            this.calculatedSaeTab.SuspendLayout();
            this.pluginTab.SuspendLayout();
            this.systemTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.saeTab);
            this.tabControl.Controls.Add(this.fuelTab);
            this.tabControl.Controls.Add(this.userTab);
            this.tabControl.Controls.Add(this.calculatedSaeTab);
            this.tabControl.Controls.Add(this.adapterTab);
            this.tabControl.Controls.Add(this.pluginTab);
            this.tabControl.Controls.Add(this.systemTab);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = (string)StringDecoder.DecodeText215();
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(500, 313);
            this.tabControl.TabIndex = 1;
            // 
            // saeTab
            // 
            this.saeTab.Controls.Add(this.listValidMids);
            this.saeTab.Location = new System.Drawing.Point(4, 22);
            this.saeTab.Name = (string)StringDecoder.DecodeAt33818Len20();
            this.saeTab.Size = new System.Drawing.Size(492, 287);
            this.saeTab.TabIndex = 0;
            this.saeTab.Text = (string)StringDecoder.DecodeAt51424Len16();
            this.saeTab.UseVisualStyleBackColor = true;
            // 
            // listValidMids
            // 
            this.listValidMids.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listValidMids.Location = new System.Drawing.Point(0, 0);
            this.listValidMids.Name = "listValidMids";
            this.listValidMids.SearchBoxVisible = false;
            this.listValidMids.Size = new System.Drawing.Size(492, 287);
            this.listValidMids.TabIndex = 0;
            // 
            // fuelTab
            // 
            this.fuelTab.Controls.Add(this.sel_PIDs);
            this.fuelTab.Location = new System.Drawing.Point(4, 22);
            this.fuelTab.Name = (string)StringDecoder.DecodeAt21042Len22();
            this.fuelTab.Size = new System.Drawing.Size(492, 287);
            this.fuelTab.TabIndex = 1;
            this.fuelTab.Text = (string)StringDecoder.DecodeAt33648Len18();
            this.fuelTab.UseVisualStyleBackColor = true;
            // 
            // sel_PIDs
            // 
            this.sel_PIDs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sel_PIDs.Location = new System.Drawing.Point(0, 0);
            this.sel_PIDs.Name = (string)StringDecoder.DecodeAt75544Len22();
            this.sel_PIDs.SearchBoxVisible = false;
            this.sel_PIDs.Size = new System.Drawing.Size(492, 287);
            this.sel_PIDs.TabIndex = 0;
            // 
            // adapterTab
            // 
            this.adapterTab.Controls.Add(this.availableAdapterPIDsBox);
            this.adapterTab.Location = new System.Drawing.Point(4, 22);
            this.adapterTab.Size = new System.Drawing.Size(492, 287);
            this.adapterTab.TabIndex = 1;
            this.adapterTab.Text = "Adapter PIDs";
            this.adapterTab.UseVisualStyleBackColor = true;
            // 
            // availableAdapterPIDsBox
            // 
            this.availableAdapterPIDsBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.availableAdapterPIDsBox.Location = new System.Drawing.Point(0, 0);
            this.availableAdapterPIDsBox.SearchBoxVisible = false;
            this.availableAdapterPIDsBox.Size = new System.Drawing.Size(492, 287);
            this.availableAdapterPIDsBox.TabIndex = 0;
            // 
            // userTab
            // 
            this.userTab.Controls.Add(this.availableUserPIDsControl);
            this.userTab.Location = new System.Drawing.Point(4, 22);
            this.userTab.Name = (string)StringDecoder.DecodeAt31096Len42();
            this.userTab.Size = new System.Drawing.Size(492, 287);
            this.userTab.TabIndex = 2;
            this.userTab.Text = "User Defined PIDS";
            this.userTab.UseVisualStyleBackColor = true;
            // 
            // availableUserPIDsControl
            // 
            this.availableUserPIDsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.availableUserPIDsControl.Location = new System.Drawing.Point(0, 0);
            this.availableUserPIDsControl.Name = (string)StringDecoder.DecodeText070();
            this.availableUserPIDsControl.Size = new System.Drawing.Size(492, 287);
            this.availableUserPIDsControl.TabIndex = 0;
            // 
            // calculatedSaeTab
            // 
            this.calculatedSaeTab.Controls.Add(this.availablePIDsBox);
            this.calculatedSaeTab.Location = new System.Drawing.Point(4, 22);
            this.calculatedSaeTab.Name = (string)StringDecoder.DecodeAt29278Len42();
            this.calculatedSaeTab.Size = new System.Drawing.Size(492, 287);
            this.calculatedSaeTab.TabIndex = 4;
            this.calculatedSaeTab.Text = "Calculated Available PIDS";
            this.calculatedSaeTab.UseVisualStyleBackColor = true;
            // 
            // availablePIDsBox
            // 
            this.availablePIDsBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.availablePIDsBox.Location = new System.Drawing.Point(0, 0);
            this.availablePIDsBox.Name = (string)StringDecoder.DecodeAt28098Len42();
            this.availablePIDsBox.SearchBoxVisible = false;
            this.availablePIDsBox.Size = new System.Drawing.Size(492, 287);
            this.availablePIDsBox.TabIndex = 3;
            // 
            // pluginTab
            // 
            this.pluginTab.Controls.Add(this.fuelPIDs);
            this.pluginTab.Location = new System.Drawing.Point(4, 22);
            this.pluginTab.Name = (string)StringDecoder.DecodeAt26936Len34();
            this.pluginTab.Size = new System.Drawing.Size(492, 287);
            this.pluginTab.TabIndex = 3;
            this.pluginTab.Text = (string)StringDecoder.DecodeAt45356Len22();
            this.pluginTab.UseVisualStyleBackColor = true;
            // 
            // fuelPIDs
            // 
            this.fuelPIDs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fuelPIDs.Location = new System.Drawing.Point(0, 0);
            this.fuelPIDs.Name = (string)StringDecoder.DecodeAt26094Len32();
            this.fuelPIDs.SearchBoxVisible = false;
            this.fuelPIDs.Size = new System.Drawing.Size(492, 287);
            this.fuelPIDs.TabIndex = 2;
            // 
            // systemTab
            // 
            this.systemTab.Controls.Add(this.systemPIDs);
            this.systemTab.Location = new System.Drawing.Point(4, 22);
            this.systemTab.Name = (string)StringDecoder.DecodeAt25444Len34();
            this.systemTab.Size = new System.Drawing.Size(492, 287);
            this.systemTab.TabIndex = 5;
            this.systemTab.Text = (string)StringDecoder.DecodeAt19986Len12();
            this.systemTab.UseVisualStyleBackColor = true;
            // 
            // systemPIDs
            // 
            this.systemPIDs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.systemPIDs.Location = new System.Drawing.Point(0, 0);
            this.systemPIDs.Name = (string)StringDecoder.DecodeAt24622Len34();
            this.systemPIDs.SearchBoxVisible = false;
            this.systemPIDs.Size = new System.Drawing.Size(492, 287);
            this.systemPIDs.TabIndex = 1;
            // 
            // PidSelectorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = (string)StringDecoder.DecodeAt84324Len40();
            this.Size = new System.Drawing.Size(500, 313);
            this.tabControl.ResumeLayout(false);
            this.saeTab.ResumeLayout(false);
            this.fuelTab.ResumeLayout(false);
            this.adapterTab.ResumeLayout(false);
            this.userTab.ResumeLayout(false);
            this.calculatedSaeTab.ResumeLayout(false);
            this.pluginTab.ResumeLayout(false);
            this.systemTab.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }

    /// <summary>
    /// Carries the chosen item to ItemSelected subscribers; Item is set once, in the constructor.
    /// </summary>
    public class SelectedItemEventArgs : EventArgs
    {
        public SelectedItemEventArgs(LoggableItem item)
        {
            Item = item;
        }

        public LoggableItem Item { get; private set; }
    }
}
