/*
 * The Setup page's connection tab: the interface (serial port, USB or Wi-Fi) with the Wi-Fi
 * adapter's address and port and a button that finds the adapter, the serial port and speed, the
 * USB adapter and the default protocol, with a button that opens the advanced communication
 * settings. Each panel writes its choice into the communication preferences itself; while the
 * scan tool is connected the tab is locked, so the settings in use can't change under the
 * connection.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using WelmeBex.Interfaces;

namespace WelmeBex.OBD2.Applications
{
	public class ConnectionPage : UserControl
	{
		private IContext _context;
		private TableLayoutPanel _tableLayoutPanel;
		private FlowLayoutPanel _interfacePanel;
		private readonly Dictionary<Adapters.ConnectionType, RadioButton> _interfaceButtons = new Dictionary<Adapters.ConnectionType, RadioButton>();
		private WelmeBex.Controls.IPAddressControl _addressControl;
		private NumericUpDown _portUpDown;
		private Button _autoDetectButton;
		private CommunicationSetup _communicationSetup;
		private UsbSetup _usbSetup;
		private OBD2ProtocolSetup _protocolSetup;
		private Button _advancedButton;

		public ConnectionPage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The serial panel is handed the preferences' own settings object, which its handlers
		/// change in place.
		/// </summary>
		public void Initialize(IContext context)
		{
			_context = context;
			_communicationSetup.Initialize(context);
			_communicationSetup.SerialPortSettings = context.Preferences.Communications.SerialPortSettings;
			_usbSetup.Initialize(context);
			_protocolSetup.Initialize(context);
			ShowInterface(context.Preferences.Communications);
		}

		/// <summary>
		/// Shows the interface and the Wi-Fi address and port the preferences hold.
		/// </summary>
		private void ShowInterface(Communications communications)
		{
			RadioButton button;
			if (_interfaceButtons.TryGetValue(communications.InterfaceCommunicationType, out button))
				button.Checked = true;
			_addressControl.IPAddress = communications.WifiSettings.IPAddress;
			_portUpDown.Value = communications.WifiSettings.Port;
		}

		private void _interfaceRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton button = (RadioButton)sender;
			if (button.Checked && _context != null)
				_context.Preferences.Communications.InterfaceCommunicationType = (Adapters.ConnectionType)button.Tag;
		}

		/// <summary>
		/// The address is kept as soon as the four boxes read as one.
		/// </summary>
		private void _addressControl_IPAddressChanged(object sender, EventArgs e)
		{
			IPAddress address = _addressControl.IPAddress;
			if (_context != null && address != null)
				_context.Preferences.Communications.WifiSettings.IPAddress = address;
		}

		private void _portUpDown_ValueChanged(object sender, EventArgs e)
		{
			if (_context != null)
				_context.Preferences.Communications.WifiSettings.Port = (int)_portUpDown.Value;
		}

		/// <summary>
		/// Looks for the adapter on the serial ports, then at the Wi-Fi address shown; on OK the
		/// adapter found becomes the interface, with its port and speed or its address. Retry
		/// looks again. The search can't be broken off: the dialog closes by its own buttons,
		/// which come on when the search ends.
		/// </summary>
		private void _autoDetectButton_Click(object sender, EventArgs e)
		{
			try
			{
				_context.StatusDisplay.ClearError();
				Communications communications = _context.Preferences.Communications;
				_context.ScanTool.WifiSettings = communications.WifiSettings;
				DialogResult result;
				do
				{
					using (PopupDialogForm dialog = new PopupDialogForm(DialogButtons.None))
					{
						DeviceAutoDetection detection = new DeviceAutoDetection(_context.ScanTool);
						dialog.SetUserControl(detection);
						dialog.ControlBox = false;
						result = dialog.ShowDialog(this);
						CommSettings serial = detection.ConnectionSettings as CommSettings;
						if (result != DialogResult.OK || detection.ConnectionSettings == null)
							continue;
						if (serial != null)
						{
							communications.SerialPortSettings.ComPort = serial.ComPort;
							communications.SerialPortSettings.BaudRate = serial.BaudRate;
							_communicationSetup.SerialPortSettings = communications.SerialPortSettings;
							communications.InterfaceCommunicationType = Adapters.ConnectionType.SerialPort;
						}
						else
						{
							communications.WifiSettings = (WifiSettings)detection.ConnectionSettings;
							communications.InterfaceCommunicationType = Adapters.ConnectionType.Wifi;
						}
						ShowInterface(communications);
					}
				}
				while (result == DialogResult.Yes);
			}
			catch (Exception ex)
			{
				_context.StatusDisplay.DisplayError(ex);
			}
		}

		public void ConnectToScanTool()
		{
			Enabled = false;
		}

		public void DisconnectFromScanTool()
		{
			Enabled = true;
		}

		private void _advancedButton_Click(object sender, EventArgs e)
		{
			try
			{
				_context.StatusDisplay.ClearError();
				using (PopupDialogForm dialog = new PopupDialogForm())
				{
					CommunicationSettingsEditor editor = new CommunicationSettingsEditor();
					editor.Initialize(_context);
					dialog.SetUserControl(editor);
					if (dialog.ShowDialog(this) == DialogResult.OK)
						editor.ApplySettings();
				}
			}
			catch (Exception ex)
			{
				_context.StatusDisplay.DisplayError(ex);
			}
		}

		private void InitializeComponent()
		{
			_tableLayoutPanel = new TableLayoutPanel();
			_interfacePanel = new FlowLayoutPanel();
			_addressControl = new WelmeBex.Controls.IPAddressControl();
			_portUpDown = new NumericUpDown();
			_autoDetectButton = new Button();
			_communicationSetup = new CommunicationSetup();
			_usbSetup = new UsbSetup();
			_protocolSetup = new OBD2ProtocolSetup();
			_advancedButton = new Button();
			_tableLayoutPanel.SuspendLayout();
			SuspendLayout();
			// 
			// _tableLayoutPanel
			// 
			_tableLayoutPanel.ColumnCount = 1;
			_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			_tableLayoutPanel.Controls.Add(_interfacePanel, 0, 0);
			_tableLayoutPanel.Controls.Add(_communicationSetup, 0, 1);
			_tableLayoutPanel.Controls.Add(_usbSetup, 0, 2);
			_tableLayoutPanel.Controls.Add(_protocolSetup, 0, 3);
			_tableLayoutPanel.Controls.Add(_advancedButton, 0, 4);
			_tableLayoutPanel.Dock = DockStyle.Fill;
			_tableLayoutPanel.Name = "_tableLayoutPanel";
			_tableLayoutPanel.RowCount = 5;
			_tableLayoutPanel.RowStyles.Add(new RowStyle());
			_tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			_tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			_tableLayoutPanel.RowStyles.Add(new RowStyle());
			_tableLayoutPanel.RowStyles.Add(new RowStyle());
			// 
			// _interfacePanel: a button for each interface, the Wi-Fi address and port, and
			// auto-detection
			// 
			_interfacePanel.AutoSize = true;
			_interfacePanel.Dock = DockStyle.Fill;
			_interfacePanel.Name = "_interfacePanel";
			foreach (Adapters.ConnectionType type in new[] { Adapters.ConnectionType.SerialPort, Adapters.ConnectionType.Usb, Adapters.ConnectionType.Wifi })
			{
				RadioButton button = new RadioButton { Anchor = AnchorStyles.Left, AutoSize = true, Name = "_" + type + "RadioButton", Tag = type, Text = WelmeBex.Resources.ResourceUtilities.GetDescription(type) };
				button.CheckedChanged += new EventHandler(_interfaceRadioButton_CheckedChanged);
				_interfaceButtons.Add(type, button);
				_interfacePanel.Controls.Add(button);
			}
			_interfacePanel.Controls.Add(new Label { Anchor = AnchorStyles.Left, AutoSize = true, Text = WelmeBex.Resources.General.Strings.IpAddressText });
			_interfacePanel.Controls.Add(_addressControl);
			_interfacePanel.Controls.Add(new Label { Anchor = AnchorStyles.Left, AutoSize = true, Text = WelmeBex.Resources.General.Strings.PortText });
			_interfacePanel.Controls.Add(_portUpDown);
			_interfacePanel.Controls.Add(_autoDetectButton);
			_addressControl.Anchor = AnchorStyles.Left;
			_addressControl.Name = "_addressControl";
			_addressControl.Size = new System.Drawing.Size(120, 22);
			_addressControl.IPAddressChanged += new EventHandler(_addressControl_IPAddressChanged);
			_portUpDown.Anchor = AnchorStyles.Left;
			_portUpDown.Maximum = 65535;
			_portUpDown.Name = "_portUpDown";
			_portUpDown.Width = 70;
			_portUpDown.ValueChanged += new EventHandler(_portUpDown_ValueChanged);
			_autoDetectButton.AutoSize = true;
			_autoDetectButton.Image = Properties.Resources.AutoDetect32x32;
			_autoDetectButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			_autoDetectButton.Name = "_autoDetectButton";
			_autoDetectButton.Text = WelmeBex.Resources.General.Strings.AutoDetectText;
			_autoDetectButton.TextImageRelation = TextImageRelation.ImageBeforeText;
			_autoDetectButton.Click += new EventHandler(_autoDetectButton_Click);
			// 
			// panels
			// 
			_communicationSetup.Dock = DockStyle.Fill;
			_communicationSetup.Name = "_communicationSetup";
			_usbSetup.Dock = DockStyle.Fill;
			_usbSetup.Name = "_usbSetup";
			_protocolSetup.Dock = DockStyle.Fill;
			_protocolSetup.Name = "_protocolSetup";
			// 
			// _advancedButton
			// 
			_advancedButton.AutoSize = true;
			_advancedButton.Image = Properties.Resources.AdvancedCommunicationSettings32x32;
			_advancedButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			_advancedButton.Name = "_advancedButton";
			_advancedButton.Text = Properties.Resources.AdvancedCommunicationSettingsCaption;
			_advancedButton.TextImageRelation = TextImageRelation.ImageBeforeText;
			_advancedButton.Click += new EventHandler(_advancedButton_Click);
			// 
			// ConnectionPage
			// 
			Controls.Add(_tableLayoutPanel);
			Name = "ConnectionPage";
			_tableLayoutPanel.ResumeLayout(false);
			_tableLayoutPanel.PerformLayout();
			ResumeLayout(false);
		}
	}
}
