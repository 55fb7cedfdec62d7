/*
 * Shows a scan tool's adapter details as description/value rows in a read-only grid whenever the
 * tool reports a connection. Initialize stores the scan tool and status display from the context
 * and subscribes to connection changes, so it must run before any connect event is expected. Each
 * handler run moves onto the grid's UI thread, rebuilds the BindingSource list from several scan
 * tool reads, and sends failures to the status display. DeviceInfo is the row type the two grid
 * columns bind to.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelmeBex.Common;
using WelmeBex.OBD2;
using WelmeBex.Interfaces;

namespace WelmeBex.OBD2.Applications
{
	/// <summary>
	/// Page for displaying device information.
	/// </summary>
	public class DeviceInfoPage : UserControl
	{
		ScanTool _scanTool;
		IErrorDisplay _statusDisplay;
		/// <summary>
		/// Set once the grid has been filled for the current connection and cleared on disconnect,
		/// so repeated connect events do not re-read the device.
		/// </summary>
		bool _initialized;
		IContainer components;
		BindingSource _deviceInfoBindingSource;
		DataGridView _deviceInfoDataGridView;
		DataGridViewTextBoxColumn _descriptionColumn;
		DataGridViewTextBoxColumn _valueColumn;
		
		/// <summary>
		/// Initializes a new instance of the DeviceInfoPage class.
		/// </summary>
		public DeviceInfoPage()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Initializes this page with the specified context.
		/// </summary>
		/// <param name="context">Context containing the scan tool and the status display.</param>
		public void Initialize(IContext context)
		{
			_scanTool = context.ScanTool;
			_statusDisplay = context.StatusDisplay;
			// The handler reads _scanTool and _statusDisplay, so both are assigned before
			// subscribing.
			_scanTool.ConnectionStatusChanged += ScanTool_ConnectionStatusChanged;
		}
		
		void DisplayError(Exception e)
		{
			_statusDisplay.DisplayError(e);
		}
		
		void ScanTool_ConnectionStatusChanged(object sender, ConnectionStatusChangedEventArgs e)
		{
			ThreadHelper.SyncExecute(_deviceInfoDataGridView,
				// This is needed because this event can be raised from
				// a different thread and WinForms can only be touched
				// from the UI thread.
				delegate()
				{
					try
					{
						if (e.Connected)
						{
							// A connect event while already initialized leaves the existing rows
							// untouched.
							if (!_initialized)
							{
								try
								{
									// Binding is suspended while the list is rebuilt, and the
									// finally block always resumes it, even when a read throws.
									_deviceInfoBindingSource.SuspendBinding();
									_deviceInfoBindingSource.Clear();
									// If this read throws, no rows are added after the clear,
									// _initialized stays false and the outer catch reports the
									// error, so the next connect event tries again.
									DeviceInformation deviceInfo = _scanTool.ReadDeviceInformation();
									_deviceInfoBindingSource.Add(new DeviceInfo(Properties.Resources.DeviceNameText, deviceInfo.DeviceName));
									if (!String.IsNullOrEmpty(deviceInfo.FirmwareID))
									{
										_deviceInfoBindingSource.Add(new DeviceInfo(Properties.Resources.FirmwareIDText, deviceInfo.FirmwareID));
									}
									if (!String.IsNullOrEmpty(deviceInfo.HardwareID))
									{
										_deviceInfoBindingSource.Add(new DeviceInfo(Properties.Resources.HardwareIDText, deviceInfo.HardwareID));
									}
									if (!String.IsNullOrEmpty(deviceInfo.SerialNumber))
									{
										_deviceInfoBindingSource.Add(new DeviceInfo(Properties.Resources.SerialNumberText, deviceInfo.SerialNumber));
									}
									_deviceInfoBindingSource.Add(new DeviceInfo(Properties.Resources.VendorText, deviceInfo.Vendor));
									
									_deviceInfoBindingSource.Add(new DeviceInfo(Properties.Resources.ProtocolText, ScanTool.GetCommunicationProtocolDescription(_scanTool.GetCommunicationProtocol())));
									
									// A failed OBD standard read is reported here without
									// discarding the rows already added, and the page still counts
									// as initialized.
									try
									{
										PIDResult pidResult = _scanTool.ReadPID(PID.SAE.OBDStandard);
										OBDStandardPIDResponse pidResponse = pidResult.Response as OBDStandardPIDResponse;
										// A response of any other type adds no standard row.
										if (pidResponse != null)
										{
											_deviceInfoBindingSource.Add(new DeviceInfo(Properties.Resources.OBDStandardText, pidResponse.ToString()));
										}
									}
									catch (Exception exc)
									{
										DisplayError(exc);
									}
								}
								finally
								{
									// Resuming binding refreshes the grid with the rows added
									// before any failure.
									_deviceInfoBindingSource.ResumeBinding();
								}
								_initialized = true;
							}
						}
						else
						{
							_initialized = false;
						}
					}
					catch (Exception ex)
					{
						DisplayError(ex);
					}
				});
		}
		
		/// <summary>
		/// components owns the BindingSource, so disposing it releases the binding as well.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// The columns bind by DataPropertyName to DeviceInfo's Description and Value properties.
		/// The Value column's FillWeight of 200 gives it twice the width of the Description column,
		/// which keeps the default weight of 100.
		/// </summary>
		void InitializeComponent()
		{
			components = new Container();
			DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DeviceInfoPage));
			DataGridViewCellStyle descriptionCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle valueCellStyle = new DataGridViewCellStyle();
			_deviceInfoDataGridView = new DataGridView();
			_descriptionColumn = new DataGridViewTextBoxColumn();
			_valueColumn = new DataGridViewTextBoxColumn();
			_deviceInfoBindingSource = new BindingSource(components);
			((ISupportInitialize)_deviceInfoDataGridView).BeginInit();
			((ISupportInitialize)_deviceInfoBindingSource).BeginInit();
			SuspendLayout();
			// 
			// _deviceInfoDataGridView
			// 
			_deviceInfoDataGridView.AllowUserToAddRows = false;
			_deviceInfoDataGridView.AllowUserToDeleteRows = false;
			_deviceInfoDataGridView.AutoGenerateColumns = false;
			_deviceInfoDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			_deviceInfoDataGridView.BackgroundColor = Color.WhiteSmoke;
			headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			headerCellStyle.BackColor = SystemColors.Control;
			headerCellStyle.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			headerCellStyle.ForeColor = SystemColors.WindowText;
			headerCellStyle.SelectionBackColor = SystemColors.Highlight;
			headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
			headerCellStyle.WrapMode = DataGridViewTriState.True;
			_deviceInfoDataGridView.ColumnHeadersDefaultCellStyle = headerCellStyle;
			resources.ApplyResources(_deviceInfoDataGridView, "_deviceInfoDataGridView");
			_deviceInfoDataGridView.Columns.AddRange(new DataGridViewColumn[] {
				_descriptionColumn,
				_valueColumn});
			_deviceInfoDataGridView.DataSource = _deviceInfoBindingSource;
			_deviceInfoDataGridView.Name = "_deviceInfoDataGridView";
			_deviceInfoDataGridView.RowHeadersVisible = false;
			_deviceInfoDataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			_deviceInfoDataGridView.RowTemplate.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			_deviceInfoDataGridView.RowTemplate.Height = 30;
			// 
			// _descriptionColumn
			// 
			_descriptionColumn.DataPropertyName = "Description";
			descriptionCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			descriptionCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			_descriptionColumn.DefaultCellStyle = descriptionCellStyle;
			resources.ApplyResources(_descriptionColumn, "_descriptionColumn");
			_descriptionColumn.Name = "_descriptionColumn";
			_descriptionColumn.ReadOnly = true;
			// 
			// _valueColumn
			// 
			_valueColumn.DataPropertyName = "Value";
			valueCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			valueCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			_valueColumn.DefaultCellStyle = valueCellStyle;
			_valueColumn.FillWeight = 200F;
			resources.ApplyResources(_valueColumn, "_valueColumn");
			_valueColumn.Name = "_valueColumn";
			_valueColumn.ReadOnly = true;
			// 
			// _deviceInfoBindingSource
			// 
			_deviceInfoBindingSource.DataSource = typeof(DeviceInfo);
			// 
			// DeviceInfoPage
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(_deviceInfoDataGridView);
			Name = "DeviceInfoPage";
			((ISupportInitialize)_deviceInfoDataGridView).EndInit();
			((ISupportInitialize)_deviceInfoBindingSource).EndInit();
			ResumeLayout(false);
		}
	}
	
	/// <summary>
	/// A class for displaying device information.
	/// </summary>
	public class DeviceInfo
	{
		/// <summary>
		/// One grid row; Description cannot change after construction, while Value can be set.
		/// </summary>
		string _description;
		string _value;

		/// <summary>
		/// Initializes a new instance of the DeviceInfo class.
		/// </summary>
		/// <param name="description">Description of the information.</param>
		/// <param name="value">The information.</param>
		public DeviceInfo(string description, string value)
		{
			_description = description;
			_value = value;
		}

		/// <summary>
		/// Returns the description.
		/// </summary>
		public string Description
		{
			get
			{
				return _description;
			}
		}

		/// <summary>
		/// Returns/sets the information.
		/// </summary>
		public string Value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
			}
		}
	}
}
