/*
 * Shows the scan tool's setup screens as tabs in one control, with each tab hosting its own
 * sub-page. The constructor builds the controls and then gives each sub-page the shared context.
 * Connect, disconnect and color-mode requests are passed on to the connection and general
 * sub-pages. Changing tabs clears any error shown on the status display.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.IO.Ports;
using System.Timers;
using WelmeBex.Interfaces;
using WelmeBex.Utilities;
using WelmeBex.Controls;
using WelmeBex.OBD2;
using WelmeBex.OBD2.Applications.Setup;
using App.Options;

namespace WelmeBex.OBD2.Applications {
	public class SetupPage : UserControl, ISupportColorThemes {
		private IErrorDisplay _statusDisplay;
		private IContext _context;

		private IContainer components;
		private TabControl _tabControl;
		private TabPage _connectionTabPage;
		private TabPage _pidMonitorTabPage;
		private TabPage _generalTabPage;
		private TabPage _deviceInfoTabPage;
		private DeviceInfoPage _deviceInfoPage;
		private TabPage _aboutTabPage;
		private AboutPage _aboutPage;
		private TabPage _pidSetupTabPage;
		private SensorCalibration _pidSetup;
		private TabPage _fuelCalculatorSetupPage;
		private FuelCalculatorSetup _fuelCalculatorSetup;
		private ImageList _imageList;
		private ConnectionPage _connectionPage;
		private GeneralSetup _generalSetup;
		private PIDMonitorSetup _pidMonitorSetup;

		/// <summary>
		/// InitializeComponent must run first, because the sub-page fields are null until it
		/// creates them.
		/// </summary>
		public SetupPage(IContext context) {
			InitializeComponent();

			_context = context;
			// Cached once; if the context has no status display, errors are never shown and
			// clearing does nothing.
			_statusDisplay = context.StatusDisplay;
			_connectionPage.Initialize(context);
			_deviceInfoPage.Initialize(context);
			_pidSetup.Initialize(context);
			_generalSetup.Initialize(context);
			_pidMonitorSetup.Initialize(context);
			_aboutPage.Initialize(context);
		}

		/// <summary>
		/// Runs once, the first time the tab is entered: Initialize subscribes the setup panel to
		/// the calculator's events, which it keeps in step from then on.
		/// </summary>
		private void _fuelCalculatorSetupPage_Enter(object sender, EventArgs e) {
			_fuelCalculatorSetupPage.Enter -= new EventHandler(_fuelCalculatorSetupPage_Enter);
			_fuelCalculatorSetup.Initialize(_context);
		}

		public void SetColorMode(ColorTheme theme) {
			Themer.SetPageTheme(this, theme);
		}

		public void ConnectToScanTool() {
			_connectionPage.ConnectToScanTool();
		}

		public void DisconnectFromScanTool() {
			_connectionPage.DisconnectFromScanTool();
		}

		private void DisplayError(Exception e) {
			if (_statusDisplay != null)
				_statusDisplay.DisplayError(e);
		}

		private void ClearError() {
			if (_statusDisplay != null)
				_statusDisplay.ClearError();
		}

		public void SwitchColorMode(ThemeMode mode) {
			_generalSetup.SwitchColorMode(mode);
		}

		/// <summary>
		/// Subscriptions go straight to _generalSetup, so this class keeps no handler list and
		/// raises nothing itself.
		/// </summary>
		public event EventHandler<ColorModeChangedEventArgs> ColorModeChanged {
			add { _generalSetup.ColorModeChanged += value; }
			remove { _generalSetup.ColorModeChanged -= value; }
		}

		/// <summary>
		/// If clearing the previous error throws, that exception is shown instead.
		/// </summary>
		private void _tabControl_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				ClearError();
			} catch (Exception ex) {
				DisplayError(ex);
			}
		}

		// Clean up any resources being used.
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// The order in which tabs are added here sets their index in the tab control.
		/// </summary>
		private void InitializeComponent() {
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SetupPage));
			_tabControl = new TabControl();
			_connectionTabPage = new TabPage();
			_connectionPage = new ConnectionPage();
			_pidMonitorTabPage = new TabPage();
			_pidMonitorSetup = new PIDMonitorSetup();
			_pidSetupTabPage = new TabPage();
			_pidSetup = new SensorCalibration();
			_generalTabPage = new TabPage();
			_generalSetup = new GeneralSetup();
			_fuelCalculatorSetupPage = new TabPage();
			_fuelCalculatorSetup = new FuelCalculatorSetup();
			_deviceInfoTabPage = new TabPage();
			_deviceInfoPage = new DeviceInfoPage();
			_aboutTabPage = new TabPage();
			_aboutPage = new AboutPage();
			_imageList = new ImageList(components);
			_tabControl.SuspendLayout();
			_connectionTabPage.SuspendLayout();
			_pidMonitorTabPage.SuspendLayout();
			_pidSetupTabPage.SuspendLayout();
			_generalTabPage.SuspendLayout();
			_fuelCalculatorSetupPage.SuspendLayout();
			_deviceInfoTabPage.SuspendLayout();
			_aboutTabPage.SuspendLayout();
			SuspendLayout();
			// 
			// _tabControl
			// 
			resources.ApplyResources(_tabControl, "_tabControl");
			_tabControl.Controls.Add(_connectionTabPage);
			_tabControl.Controls.Add(_pidMonitorTabPage);
			_tabControl.Controls.Add(_pidSetupTabPage);
			_tabControl.Controls.Add(_generalTabPage);
			_tabControl.Controls.Add(_fuelCalculatorSetupPage);
			_tabControl.Controls.Add(_deviceInfoTabPage);
			_tabControl.Controls.Add(_aboutTabPage);
			_tabControl.ImageList = _imageList;
			_tabControl.Name = "_tabControl";
			_tabControl.SelectedIndex = 0;
			_tabControl.SelectedIndexChanged += new EventHandler(_tabControl_SelectedIndexChanged);
			// 
			// _connectionTabPage
			// 
			_connectionTabPage.Controls.Add(_connectionPage);
			resources.ApplyResources(_connectionTabPage, "_connectionTabPage");
			_connectionTabPage.Name = "_connectionTabPage";
			_connectionTabPage.UseVisualStyleBackColor = true;
			// 
			// _connectionPage
			// 
			resources.ApplyResources(_connectionPage, "_connectionPage");
			_connectionPage.Name = "_connectionPage";
			// 
			// _pidMonitorTabPage
			// 
			_pidMonitorTabPage.Controls.Add(_pidMonitorSetup);
			resources.ApplyResources(_pidMonitorTabPage, "_pidMonitorTabPage");
			_pidMonitorTabPage.Name = "_pidMonitorTabPage";
			_pidMonitorTabPage.UseVisualStyleBackColor = true;
			// 
			// _pidMonitorSetup
			// 
			resources.ApplyResources(_pidMonitorSetup, "_pidMonitorSetup");
			_pidMonitorSetup.Name = "_pidMonitorSetup";
			// 
			// _pidSetupTabPage
			// 
			_pidSetupTabPage.Controls.Add(_pidSetup);
			resources.ApplyResources(_pidSetupTabPage, "_pidSetupTabPage");
			_pidSetupTabPage.Name = "_pidSetupTabPage";
			_pidSetupTabPage.UseVisualStyleBackColor = true;
			// 
			// _pidSetup
			// 
			resources.ApplyResources(_pidSetup, "_pidSetup");
			_pidSetup.Name = "_pidSetup";
			// 
			// _generalTabPage
			// 
			_generalTabPage.Controls.Add(_generalSetup);
			resources.ApplyResources(_generalTabPage, "_generalTabPage");
			_generalTabPage.Name = "_generalTabPage";
			_generalTabPage.UseVisualStyleBackColor = true;
			// 
			// _generalSetup
			// 
			resources.ApplyResources(_generalSetup, "_generalSetup");
			_generalSetup.Name = "_generalSetup";
			// 
			// _fuelCalculatorSetupPage
			// 
			_fuelCalculatorSetupPage.Controls.Add(_fuelCalculatorSetup);
			resources.ApplyResources(_fuelCalculatorSetupPage, "_fuelCalculatorSetupPage");
			_fuelCalculatorSetupPage.Name = "_fuelCalculatorSetupPage";
			_fuelCalculatorSetupPage.UseVisualStyleBackColor = true;
			_fuelCalculatorSetupPage.Enter += new EventHandler(_fuelCalculatorSetupPage_Enter);
			// 
			// _fuelCalculatorSetup
			// 
			resources.ApplyResources(_fuelCalculatorSetup, "_fuelCalculatorSetup");
			_fuelCalculatorSetup.Name = "_fuelCalculatorSetup";
			// 
			// _deviceInfoTabPage
			// 
			_deviceInfoTabPage.Controls.Add(_deviceInfoPage);
			resources.ApplyResources(_deviceInfoTabPage, "_deviceInfoTabPage");
			_deviceInfoTabPage.Name = "_deviceInfoTabPage";
			_deviceInfoTabPage.UseVisualStyleBackColor = true;
			// 
			// _deviceInfoPage
			// 
			resources.ApplyResources(_deviceInfoPage, "_deviceInfoPage");
			_deviceInfoPage.Name = "_deviceInfoPage";
			// 
			// _aboutTabPage
			// 
			_aboutTabPage.Controls.Add(_aboutPage);
			resources.ApplyResources(_aboutTabPage, "_aboutTabPage");
			_aboutTabPage.Name = "_aboutTabPage";
			_aboutTabPage.UseVisualStyleBackColor = true;
			// 
			// _aboutPage
			// 
			resources.ApplyResources(_aboutPage, "_aboutPage");
			_aboutPage.Name = "_aboutPage";
			// 
			// _imageList
			// 
			_imageList.ImageStream = (ImageListStreamer)resources.GetObject("_imageList.ImageStream");
			_imageList.TransparentColor = System.Drawing.Color.Transparent;
			_imageList.Images.SetKeyName(0, "image0");
			_imageList.Images.SetKeyName(1, "image1");
			_imageList.Images.SetKeyName(2, "image2");
			_imageList.Images.SetKeyName(3, "image3");
			_imageList.Images.SetKeyName(4, "image4");
			_imageList.Images.SetKeyName(5, "image5");
			_imageList.Images.SetKeyName(6, "image6");
			// 
			// SetupPage
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(_tabControl);
			Name = "SetupPage";
			_tabControl.ResumeLayout(false);
			_connectionTabPage.ResumeLayout(false);
			_pidMonitorTabPage.ResumeLayout(false);
			_pidSetupTabPage.ResumeLayout(false);
			_generalTabPage.ResumeLayout(false);
			_fuelCalculatorSetupPage.ResumeLayout(false);
			_deviceInfoTabPage.ResumeLayout(false);
			_aboutTabPage.ResumeLayout(false);
			ResumeLayout(false);
		}

	}
}
