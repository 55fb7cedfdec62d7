/*
 * Shows two read-only grids of PIDs on separate tabs: PIDs the scan tool reports as supported, and
 * PIDs the PID monitor is watching. After construction, AttachHost stores the host context, fills
 * the monitored list (and the supported list if the scan tool is connected), and subscribes to
 * connection and monitored-list change events. Those events hand their reloads to
 * TaskRunner.RunOnUiThread. Both lists are rebuilt by one helper that refills a BindingSource with
 * PidRow objects, and the event subscriptions are removed when the control is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelmeBex;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using App.Text;
using DeviceListResources;
using Marshalling;

namespace App.Options
{
    public class PidView : UserControl, IHasDisplayOptions, IApplyResources
    {
        /// <summary>
        /// Set only by AttachHost and null before that, so every handler and reload method relies
        /// on AttachHost having run first.
        /// </summary>
        private IHostContext instrumentation;

        private IContainer components;
        private TabControl PidTabControl;
        private TabPage SupportedTab;
        private TabPage MonitoredTab;
        /// <summary>
        /// Despite its name, this is the BindingSource behind SupportedGrid, created in
        /// InitializeComponent.
        /// </summary>
        private BindingSource SupportedStatusStripItem;
        private DataGridView SupportedGrid;
        private DataGridViewTextBoxColumn PidColumn;
        private DataGridViewTextBoxColumn DescriptionColumn;
        private DataGridView MonitoredGrid;
        private DataGridViewTextBoxColumn MonitoringPidColumn;
        private DataGridViewTextBoxColumn MonitoringDescriptionColumn;
        /// <summary>
        /// Despite its name, this is the BindingSource behind MonitoredGrid.
        /// </summary>
        private BindingSource MonitoringStatusStripItem;

        public PidView()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because it writes to tabs and columns that
            // InitializeComponent creates. It replaces their designer texts with the localized
            // strings.
            ApplyResourceStrings();
        }

        #region Interface functions
        public void ApplyResourceStrings()
        {
            SupportedTab.Text = Strings.SupportedPidsText;
            MonitoredTab.Text = Strings.MonitoredPidsText;

            DescriptionColumn.HeaderText = Strings.DescriptionText;
            MonitoringDescriptionColumn.HeaderText = Strings.DescriptionText;
        }

        /// <summary>
        /// The first supported-list load is not inside a try block, so an exception from
        /// GetSupportedPIDs reaches the caller here, unlike in ReloadSupportedList.
        /// </summary>
        internal void AttachHost(IHostContext p_Instrumentation)
        {
            instrumentation = p_Instrumentation;

            if (instrumentation.ScanTool.Connected)
            {
                ReloadSupportedPIDs(instrumentation.ScanTool.GetSupportedPIDs(), SupportedStatusStripItem);
            }

            ReloadSupportedPIDs(instrumentation.PidMonitor.MonitoredPIDs, MonitoringStatusStripItem);

            instrumentation.ScanTool.ConnectionStatusChanged += OnObdLinkManagerConnected;
            instrumentation.PidMonitor.MonitoredPIDsChanged += PIDListManager_PIDListUpdated;

            // Removing the handlers on Disposed stops the host's events from keeping this control
            // alive and from calling into it after disposal.
            this.Disposed += new EventHandler(OnDisposed);
        }
        #endregion

        #region Public properties
        public Icon Icon
        {
            get { return ImageResources.Icon120; }
        }

        public String TitleText
        {
            get { return Strings.PIDInspectorText; }
        }
        #endregion



        /// <summary>
        /// The components container owns both BindingSources, because they were constructed with
        /// it, so disposing it releases them as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Clears bSource and then adds one PidRow per PID, so three PIDs give exactly three rows,
        /// and a null source leaves the list empty. ResumeBinding sits in a finally block, so
        /// binding is restored even if enumeration throws.
        /// </summary>
        private void ReloadSupportedPIDs(IEnumerable<WelmeBex.OBD2.PID> source, BindingSource bSource)
        {
            bSource.SuspendBinding();
            try
            {
                bSource.Clear();
                if (source != null)
                {
                    foreach (var val in source)
                    {
                        bSource.Add(new PidRow { PID = val.IdName, Description = val.Description });
                    }
                }
            }
            finally
            {
                bSource.ResumeBinding();
            }
        }

        private void RunPIDInspectorLocal(Exception ex)
        {
            instrumentation.ErrorNotifier.DisplayError(ex);
        }

        /// <summary>
        /// Only ConnectedToECU triggers a reload. Any other status leaves the supported list
        /// showing its last contents.
        /// </summary>
        private void OnObdLinkManagerConnected(Object sender, WelmeBex.OBD2.ConnectionStatusChangedEventArgs args)
        {
            if (args.ConnectionStatus == WelmeBex.Interfaces.ConnectionStatus.ConnectedToECU)
            {
                TaskRunner.RunOnUiThread(new Action(ReloadSupportedList));
            }
        }

        private void PIDListManager_PIDListUpdated(object sender, EventArgs args)
        {
            TaskRunner.RunOnUiThread(new Action(ReloadMonitoredList));
        }

        private void OnDisposed(Object sender, EventArgs args)
        {
            instrumentation.ScanTool.ConnectionStatusChanged -= OnObdLinkManagerConnected;
            instrumentation.PidMonitor.MonitoredPIDsChanged -= PIDListManager_PIDListUpdated;
        }

        /// <summary>
        /// Exceptions are sent to the host's error notifier instead of leaving the event-driven
        /// reload.
        /// </summary>
        private void ReloadSupportedList()
        {
            try
            {
                ReloadSupportedPIDs(instrumentation.ScanTool.GetSupportedPIDs(), SupportedStatusStripItem);
            }
            catch (Exception ex)
            {
                RunPIDInspectorLocal(ex);
            }
        }

        private void ReloadMonitoredList()
        {
            try
            {
                ReloadSupportedPIDs(instrumentation.PidMonitor.MonitoredPIDs, MonitoringStatusStripItem);
            }
            catch (Exception ex)
            {
                RunPIDInspectorLocal(ex);
            }
        }

        /// <summary>
        /// Suspends layout and begins initialization on every control, configures them, then ends
        /// initialization and resumes layout in the same order.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            DataGridViewCellStyle supportedAlternatingStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle supportedHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle supportedRowStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle monitoredAlternatingStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle monitoredHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle monitoredRowStyle = new DataGridViewCellStyle();
            PidTabControl = new TabControl();
            SupportedTab = new TabPage();
            SupportedGrid = new DataGridView();
            PidColumn = new DataGridViewTextBoxColumn();
            DescriptionColumn = new DataGridViewTextBoxColumn();
            SupportedStatusStripItem = new BindingSource(components);
            MonitoredTab = new TabPage();
            MonitoredGrid = new DataGridView();
            MonitoringPidColumn = new DataGridViewTextBoxColumn();
            MonitoringDescriptionColumn = new DataGridViewTextBoxColumn();
            MonitoringStatusStripItem = new BindingSource(components);
            PidTabControl.SuspendLayout();
            SupportedTab.SuspendLayout();
            ((ISupportInitialize)SupportedGrid).BeginInit();
            ((ISupportInitialize)SupportedStatusStripItem).BeginInit();
            MonitoredTab.SuspendLayout();
            ((ISupportInitialize)MonitoredGrid).BeginInit();
            ((ISupportInitialize)MonitoringStatusStripItem).BeginInit();
            SuspendLayout();
            // 
            // PidTabControl
            // 
            PidTabControl.Controls.Add(SupportedTab);
            PidTabControl.Controls.Add(MonitoredTab);
            PidTabControl.Dock = DockStyle.Fill;
            PidTabControl.Location = new Point(0, 0);
            PidTabControl.Name = (string)StringDecoder.DecodeText215();
            PidTabControl.SelectedIndex = 0;
            PidTabControl.Size = new Size(1064, 656);
            PidTabControl.TabIndex = 1;
            // 
            // SupportedTab
            // 
            SupportedTab.Controls.Add(SupportedGrid);
            SupportedTab.Location = new Point(8, 39);
            SupportedTab.Name = (string)StringDecoder.DecodeText1187();
            SupportedTab.Padding = new Padding(3);
            SupportedTab.Size = new Size(1048, 609);
            SupportedTab.TabIndex = 0;
            SupportedTab.Text = (string)StringDecoder.DecodeText1188();
            SupportedTab.UseVisualStyleBackColor = true;
            // 
            // SupportedGrid
            // 
            SupportedGrid.AllowUserToAddRows = false;
            SupportedGrid.AllowUserToDeleteRows = false;
            supportedAlternatingStyle.BackColor = Color.WhiteSmoke;
            SupportedGrid.AlternatingRowsDefaultCellStyle = supportedAlternatingStyle;
            SupportedGrid.AutoGenerateColumns = false;
            SupportedGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            SupportedGrid.BackgroundColor = Color.WhiteSmoke;
            supportedHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            supportedHeaderStyle.BackColor = SystemColors.Control;
            supportedHeaderStyle.ForeColor = SystemColors.WindowText;
            supportedHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            supportedHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            supportedHeaderStyle.WrapMode = DataGridViewTriState.True;
            SupportedGrid.ColumnHeadersDefaultCellStyle = supportedHeaderStyle;
            SupportedGrid.ColumnHeadersHeight = 24;
            SupportedGrid.Columns.AddRange(new DataGridViewColumn[] { PidColumn, DescriptionColumn });
            SupportedGrid.DataSource = SupportedStatusStripItem;
            SupportedGrid.Dock = DockStyle.Fill;
            SupportedGrid.Location = new Point(3, 3);
            SupportedGrid.Margin = new Padding(0);
            SupportedGrid.MultiSelect = false;
            SupportedGrid.Name = (string)StringDecoder.DecodeText1189();
            SupportedGrid.ReadOnly = true;
            SupportedGrid.RowHeadersVisible = false;
            SupportedGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            supportedRowStyle.BackColor = Color.White;
            SupportedGrid.RowsDefaultCellStyle = supportedRowStyle;
            SupportedGrid.RowTemplate.Height = 22;
            SupportedGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            SupportedGrid.Size = new Size(1042, 603);
            SupportedGrid.TabIndex = 1;
            // 
            // PidColumn
            // 
            PidColumn.DataPropertyName = (string)StringDecoder.DecodeText111();
            PidColumn.FillWeight = 1f;
            PidColumn.HeaderText = (string)StringDecoder.DecodeText111();
            PidColumn.Name = (string)StringDecoder.DecodeText1190();
            PidColumn.ReadOnly = true;
            // 
            // DescriptionColumn
            // 
            DescriptionColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            DescriptionColumn.DataPropertyName = (string)StringDecoder.DecodeText113();
            DescriptionColumn.FillWeight = 5.076141f;
            DescriptionColumn.HeaderText = (string)StringDecoder.DecodeText113();
            DescriptionColumn.Name = (string)StringDecoder.DecodeText1191();
            DescriptionColumn.ReadOnly = true;
            // 
            // SupportedStatusStripItem
            // 
            SupportedStatusStripItem.DataSource = typeof(PidRow);
            // 
            // MonitoredTab
            // 
            MonitoredTab.Controls.Add(MonitoredGrid);
            MonitoredTab.Location = new Point(8, 39);
            MonitoredTab.Name = (string)StringDecoder.DecodeText1192();
            MonitoredTab.Padding = new Padding(3);
            MonitoredTab.Size = new Size(1048, 609);
            MonitoredTab.TabIndex = 1;
            MonitoredTab.Text = (string)StringDecoder.DecodeText1193();
            MonitoredTab.UseVisualStyleBackColor = true;
            // 
            // MonitoredGrid
            // 
            MonitoredGrid.AllowUserToAddRows = false;
            MonitoredGrid.AllowUserToDeleteRows = false;
            monitoredAlternatingStyle.BackColor = Color.WhiteSmoke;
            MonitoredGrid.AlternatingRowsDefaultCellStyle = monitoredAlternatingStyle;
            MonitoredGrid.AutoGenerateColumns = false;
            MonitoredGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            MonitoredGrid.BackgroundColor = Color.WhiteSmoke;
            monitoredHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            monitoredHeaderStyle.BackColor = SystemColors.Control;
            monitoredHeaderStyle.ForeColor = SystemColors.WindowText;
            monitoredHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            monitoredHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            monitoredHeaderStyle.WrapMode = DataGridViewTriState.True;
            MonitoredGrid.ColumnHeadersDefaultCellStyle = monitoredHeaderStyle;
            MonitoredGrid.ColumnHeadersHeight = 24;
            MonitoredGrid.Columns.AddRange(new DataGridViewColumn[] { MonitoringPidColumn, MonitoringDescriptionColumn });
            MonitoredGrid.DataSource = MonitoringStatusStripItem;
            MonitoredGrid.Dock = DockStyle.Fill;
            MonitoredGrid.Location = new Point(3, 3);
            MonitoredGrid.Margin = new Padding(0);
            MonitoredGrid.MultiSelect = false;
            MonitoredGrid.Name = (string)StringDecoder.DecodeText1194();
            MonitoredGrid.ReadOnly = true;
            MonitoredGrid.RowHeadersVisible = false;
            MonitoredGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            monitoredRowStyle.BackColor = Color.White;
            MonitoredGrid.RowsDefaultCellStyle = monitoredRowStyle;
            MonitoredGrid.RowTemplate.Height = 22;
            MonitoredGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MonitoredGrid.Size = new Size(1042, 603);
            MonitoredGrid.TabIndex = 2;
            // 
            // MonitoringPidColumn
            // 
            MonitoringPidColumn.DataPropertyName = (string)StringDecoder.DecodeText111();
            MonitoringPidColumn.FillWeight = 1f;
            MonitoringPidColumn.HeaderText = (string)StringDecoder.DecodeText111();
            MonitoringPidColumn.Name = (string)StringDecoder.DecodeText1195();
            MonitoringPidColumn.ReadOnly = true;
            // 
            // MonitoringDescriptionColumn
            // 
            MonitoringDescriptionColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            MonitoringDescriptionColumn.DataPropertyName = (string)StringDecoder.DecodeText113();
            MonitoringDescriptionColumn.FillWeight = 5.076141f;
            MonitoringDescriptionColumn.HeaderText = (string)StringDecoder.DecodeText113();
            MonitoringDescriptionColumn.Name = (string)StringDecoder.DecodeText1196();
            MonitoringDescriptionColumn.ReadOnly = true;
            // 
            // MonitoringStatusStripItem
            // 
            MonitoringStatusStripItem.DataSource = typeof(PidRow);
            // 
            // PidView
            // 
            AutoScaleDimensions = new SizeF(12f, 25f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(PidTabControl);
            Margin = new Padding(6);
            Name = (string)StringDecoder.DecodeText1197();
            Size = new Size(1064, 656);
            PidTabControl.ResumeLayout(false);
            SupportedTab.ResumeLayout(false);
            ((ISupportInitialize)SupportedGrid).EndInit();
            ((ISupportInitialize)SupportedStatusStripItem).EndInit();
            MonitoredTab.ResumeLayout(false);
            ((ISupportInitialize)MonitoredGrid).EndInit();
            ((ISupportInitialize)MonitoringStatusStripItem).EndInit();
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// Row object that ReloadSupportedPIDs adds to the lists. Both BindingSources are typed to it
    /// in InitializeComponent.
    /// </summary>
    public class PidRow
    {
        /// <summary>
        /// Gets/sets the PID property
        /// </summary>
        public String PID { get; set; }

        /// <summary>
        /// Gets/sets the description property
        /// </summary>
        public String Description { get; set; }
    }
}
