/*
 * Hosts four tabbed readiness views (monitor tests, oxygen sensors, on-board monitoring and
 * vehicle information) and tells each whether it is the one on screen. Both page activation
 * through SetPageActiveAsync and a tab change run UpdateTabsAsync, which gives a child true only
 * when the page is active and that child's tab is selected. After a tab change the selected tab is
 * also reported to the host's page tracking, and any failure goes to the host's error notifier.
 */
using App.Text;
using WelmeBex.Interfaces;
using WelmeBex.Resources;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelmeBex.OBD2.Applications;

namespace App.Options
{
    public class ReadinessPage : UserControl, IPage, IImageReceiver, IApplyResources, IResettable
    {
        private IHostContext _hostContext;
        private bool _isPageActive;
        private System.ComponentModel.IContainer components;
        private TabControl _tabControlMain;
        private System.Windows.Forms.TabPage _monitoringTestPage;
        private ReadinessMonitorControl readinessMonitorTestControl;
        private System.Windows.Forms.TabPage _oxygenSensorTestPage;
        private OxygenSensors readinessOxygenSensorTestControl;
        private ImageList _imageList;
        private System.Windows.Forms.TabPage _tabPageObd;
        private OnBoardMonitoring readinessTestControl;
        private System.Windows.Forms.TabPage _tabPageMisc;
        private ConnectionPanel vehicleInformationControl;

        /// <summary>
        /// The child controls exist only after InitializeComponent, so it must run before each
        /// child receives the host context.
        /// </summary>
        public ReadinessPage(IHostContext hostContext)
        {
            InitializeComponent();
            ApplyResourceStrings();
            _hostContext = hostContext;
            readinessMonitorTestControl.AttachContext(hostContext);
            readinessOxygenSensorTestControl.Initialize(hostContext);
            readinessTestControl.Initialize(hostContext);
            vehicleInformationControl.Initialize(hostContext);
        }

        public void ApplyResourceStrings()
        {
            _monitoringTestPage.Text = WelmeBex.Resources.General.Strings.MonitorTestsText;
            _oxygenSensorTestPage.Text = WelmeBex.Resources.General.Strings.OxygenSensorsText;
            _tabPageObd.Text = WelmeBex.Resources.General.Strings.OnBoardMonitoringText;
            _tabPageMisc.Text = WelmeBex.Resources.General.Strings.VehicleInformationText;
        }

        public void Receive(WelmeBex.OBD2.Applications.ColorTheme update)
        {
            WelmeBex.OBD2.Applications.Themer.RecurseControlColorTheme(this, update);
        }

        private void HandleError(Exception ex)
        {
            _hostContext.ErrorNotifier.DisplayError(ex);
        }

        /// <summary>
        /// Runs all four updates concurrently and completes once every one has. Two children take a
        /// plain PageActive property, so those assignments are marshalled to the UI thread. For
        /// example, with the page active and index 1 selected, only the oxygen sensor view gets
        /// true.
        /// </summary>
        private Task UpdateTabsAsync()
        {
            return Task.WhenAll(new List<Task>
            {
                readinessMonitorTestControl.UpdateAvailabilityAsync(_isPageActive && SelectedTabPage == TabPage.MonitoringTests),
                Marshalling.TaskRunner.RunOnUiThread(() => readinessOxygenSensorTestControl.PageActive = _isPageActive && SelectedTabPage == TabPage.OxygenSensors),
                Marshalling.TaskRunner.RunOnUiThread(() => readinessTestControl.PageActive = _isPageActive && SelectedTabPage == TabPage.OnBoardMonitoring),
                vehicleInformationControl.LoadDataAsync(_isPageActive && SelectedTabPage == TabPage.VehicleInformation)
            });
        }

        public void Reset()
        {
            _hostContext.GaugeLayout.TrackPage(StringDecoder.DecodeText605() + _tabControlMain.SelectedTab.Text);
        }

        /// <summary>
        /// Casts the tab index straight to the enum, so the order the tabs are added in
        /// InitializeComponent must match the enum values; with no tab selected the index is -1 and
        /// maps to None.
        /// </summary>
        TabPage SelectedTabPage
        {
            get
            {
                return (TabPage)_tabControlMain.SelectedIndex;
            }
        }

        public bool IsPageActive { get { return _isPageActive; } }

        public Task SetPageActiveAsync(bool isActive)
        {
            _isPageActive = isActive;
            return UpdateTabsAsync();
        }

        public Task SetPageReactivatedAsync()
        {
            return Task.CompletedTask;
        }
        /// <summary>
        /// Because this is async void, no caller can observe its exceptions, so every failure is
        /// caught and shown here; ConfigureAwait(true) resumes on the captured UI context before
        /// Reset reads the selected tab.
        /// </summary>
        private async void _tabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this._hostContext.ErrorNotifier.ClearError();
                await this.UpdateTabsAsync().ConfigureAwait(true);
                this.Reset();
            }
            catch (Exception ex)
            {
                this.HandleError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReadinessPage));
            _tabControlMain = new TabControl();
            _monitoringTestPage = new System.Windows.Forms.TabPage();
            readinessMonitorTestControl = new ReadinessMonitorControl();
            _oxygenSensorTestPage = new System.Windows.Forms.TabPage();
            readinessOxygenSensorTestControl = new OxygenSensors();
            _tabPageObd = new System.Windows.Forms.TabPage();
            readinessTestControl = new OnBoardMonitoring();
            _tabPageMisc = new System.Windows.Forms.TabPage();
            vehicleInformationControl = new ConnectionPanel();
            _imageList = new ImageList(components);
            _tabControlMain.SuspendLayout();
            _monitoringTestPage.SuspendLayout();
            _oxygenSensorTestPage.SuspendLayout();
            _tabPageObd.SuspendLayout();
            _tabPageMisc.SuspendLayout();
            SuspendLayout();

            _tabControlMain.Appearance = TabAppearance.FlatButtons;
            _tabControlMain.Controls.Add(_monitoringTestPage);
            _tabControlMain.Controls.Add(_oxygenSensorTestPage);
            _tabControlMain.Controls.Add(_tabPageObd);
            _tabControlMain.Controls.Add(_tabPageMisc);
            _tabControlMain.Dock = DockStyle.Fill;
            _tabControlMain.Font = new Font((string)StringDecoder.DecodeText026(), 9.75f);
            _tabControlMain.ImageList = _imageList;
            _tabControlMain.ItemSize = new Size(58, 38);
            _tabControlMain.Location = new Point(1, 2);
            _tabControlMain.Name = (string)StringDecoder.DecodeText215();
            _tabControlMain.SelectedIndex = 0;
            _tabControlMain.Size = new Size(680, 422);
            _tabControlMain.TabIndex = 1;
            _tabControlMain.SelectedIndexChanged += new EventHandler(_tabControlMain_SelectedIndexChanged);

            _monitoringTestPage.BackColor = SystemColors.MenuBar;
            _monitoringTestPage.Controls.Add(readinessMonitorTestControl);
            _monitoringTestPage.Font = new Font((string)StringDecoder.DecodeText026(), 10.2f);
            _monitoringTestPage.ImageKey = (string)StringDecoder.DecodeText588();
            _monitoringTestPage.Location = new Point(4, 42);
            _monitoringTestPage.Margin = new Padding(2);
            _monitoringTestPage.Name = (string)StringDecoder.DecodeText589();
            _monitoringTestPage.Padding = new Padding(3);
            _monitoringTestPage.Size = new Size(672, 376);
            _monitoringTestPage.TabIndex = 6;
            _monitoringTestPage.Text = (string)StringDecoder.DecodeText590();
            _monitoringTestPage.UseVisualStyleBackColor = true;

            readinessMonitorTestControl.Dock = DockStyle.Fill;
            readinessMonitorTestControl.Location = new Point(3, 3);
            readinessMonitorTestControl.Margin = new Padding(4);
            readinessMonitorTestControl.Name = (string)StringDecoder.DecodeText591();
            readinessMonitorTestControl.Size = new Size(666, 370);
            readinessMonitorTestControl.TabIndex = 0;

            _oxygenSensorTestPage.Controls.Add(readinessOxygenSensorTestControl);
            _oxygenSensorTestPage.ImageKey = (string)StringDecoder.DecodeText592();
            _oxygenSensorTestPage.Location = new Point(4, 42);
            _oxygenSensorTestPage.Name = (string)StringDecoder.DecodeText593();
            _oxygenSensorTestPage.Padding = new Padding(3);
            _oxygenSensorTestPage.Size = new Size(672, 376);
            _oxygenSensorTestPage.TabIndex = 8;
            _oxygenSensorTestPage.Text = (string)StringDecoder.DecodeText594();
            _oxygenSensorTestPage.UseVisualStyleBackColor = true;

            readinessOxygenSensorTestControl.AutoScroll = true;
            readinessOxygenSensorTestControl.Dock = DockStyle.Fill;
            readinessOxygenSensorTestControl.Location = new Point(3, 3);
            readinessOxygenSensorTestControl.Margin = new Padding(2);
            readinessOxygenSensorTestControl.Name = (string)StringDecoder.DecodeText595();
            readinessOxygenSensorTestControl.Size = new Size(666, 370);
            readinessOxygenSensorTestControl.TabIndex = 0;

            _tabPageObd.Controls.Add(readinessTestControl);
            _tabPageObd.ImageKey = (string)StringDecoder.DecodeText596();
            _tabPageObd.Location = new Point(4, 42);
            _tabPageObd.Name = (string)StringDecoder.DecodeText597();
            _tabPageObd.Padding = new Padding(3);
            _tabPageObd.Size = new Size(672, 376);
            _tabPageObd.TabIndex = 10;
            _tabPageObd.Text = (string)StringDecoder.DecodeText598();
            _tabPageObd.UseVisualStyleBackColor = true;

            readinessTestControl.Dock = DockStyle.Fill;
            readinessTestControl.Location = new Point(3, 3);
            readinessTestControl.Margin = new Padding(2);
            readinessTestControl.Name = (string)StringDecoder.DecodeText599();
            readinessTestControl.Size = new Size(666, 370);
            readinessTestControl.TabIndex = 0;

            _tabPageMisc.Controls.Add(vehicleInformationControl);
            _tabPageMisc.ImageKey = (string)StringDecoder.DecodeText600();
            _tabPageMisc.Location = new Point(4, 42);
            _tabPageMisc.Name = (string)StringDecoder.DecodeText601();
            _tabPageMisc.Padding = new Padding(3);
            _tabPageMisc.Size = new Size(672, 376);
            _tabPageMisc.TabIndex = 11;
            _tabPageMisc.Text = (string)StringDecoder.DecodeText602();
            _tabPageMisc.UseVisualStyleBackColor = true;

            vehicleInformationControl.Dock = DockStyle.Fill;
            vehicleInformationControl.Location = new Point(3, 3);
            vehicleInformationControl.Margin = new Padding(3, 2, 3, 2);
            vehicleInformationControl.Name = (string)StringDecoder.DecodeText603();
            vehicleInformationControl.Size = new Size(666, 370);
            vehicleInformationControl.TabIndex = 0;

            _imageList.ImageStream = (ImageListStreamer)resources.GetObject((string)StringDecoder.DecodeText236());
            _imageList.TransparentColor = Color.Transparent;
            _imageList.Images.SetKeyName(0, (string)StringDecoder.DecodeText588());
            _imageList.Images.SetKeyName(1, (string)StringDecoder.DecodeText592());
            _imageList.Images.SetKeyName(2, (string)StringDecoder.DecodeText596());
            _imageList.Images.SetKeyName(3, (string)StringDecoder.DecodeText600());

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(_tabControlMain);
            Margin = new Padding(2);
            Name = (string)StringDecoder.DecodeText604();
            Padding = new Padding(1, 2, 0, 0);
            Size = new Size(681, 424);
            _tabControlMain.ResumeLayout(false);
            _monitoringTestPage.ResumeLayout(false);
            _oxygenSensorTestPage.ResumeLayout(false);
            _tabPageObd.ResumeLayout(false);
            _tabPageMisc.ResumeLayout(false);
            ResumeLayout(false);
        }

        private enum TabPage
        {
            None = -1,
            MonitoringTests = 0,
            OxygenSensors = 1,
            OnBoardMonitoring = 2,
            VehicleInformation = 3
        }
    }
}
