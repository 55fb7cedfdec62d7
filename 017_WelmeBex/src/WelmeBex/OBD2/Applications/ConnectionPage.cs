/*
 * The Setup page's connection tab: the serial port and speed, the USB adapter and the default
 * protocol, with a button that opens the advanced communication settings. Each panel writes its
 * choice into the communication preferences itself; while the scan tool is connected the tab is
 * locked, so the settings in use can't change under the connection.
 */
using System;
using System.Windows.Forms;
using WelmeBex.Interfaces;

namespace WelmeBex.OBD2.Applications
{
	public class ConnectionPage : UserControl
	{
		private IContext _context;
		private TableLayoutPanel _tableLayoutPanel;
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
			_tableLayoutPanel.Controls.Add(_communicationSetup, 0, 0);
			_tableLayoutPanel.Controls.Add(_usbSetup, 0, 1);
			_tableLayoutPanel.Controls.Add(_protocolSetup, 0, 2);
			_tableLayoutPanel.Controls.Add(_advancedButton, 0, 3);
			_tableLayoutPanel.Dock = DockStyle.Fill;
			_tableLayoutPanel.Name = "_tableLayoutPanel";
			_tableLayoutPanel.RowCount = 4;
			_tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			_tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			_tableLayoutPanel.RowStyles.Add(new RowStyle());
			_tableLayoutPanel.RowStyles.Add(new RowStyle());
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
