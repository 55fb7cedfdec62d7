namespace DeviceList
{
    partial class DeviceListControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// perform any additional needed disposal of final class objects
        /// </summary>
        /// <param name="disposing">are objects really disposing</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AvailableDevicesDataGridView = new System.Windows.Forms.DataGridView();
            this.AvailableDevices = new System.Windows.Forms.BindingSource(this.components);
            this.AvailableDevicesGroupBox = new System.Windows.Forms.GroupBox();
            this.AvailableDevicesSelection = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.AvailableDevicesName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AvailableDevicesAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AvailableDevicesIsPaired = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.AvailableDevicesDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AvailableDevices)).BeginInit();
            this.AvailableDevicesGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // AvailableDevicesDataGridView
            // 
            this.AvailableDevicesDataGridView.AllowUserToAddRows = false;
            this.AvailableDevicesDataGridView.AllowUserToDeleteRows = false;
            this.AvailableDevicesDataGridView.AutoGenerateColumns = false;
            this.AvailableDevicesDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.AvailableDevicesDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.AvailableDevicesDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AvailableDevicesSelection,
            this.AvailableDevicesName,
            this.AvailableDevicesAddress,
            this.AvailableDevicesIsPaired});
            this.AvailableDevicesDataGridView.DataSource = this.AvailableDevices;
            this.AvailableDevicesDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AvailableDevicesDataGridView.Location = new System.Drawing.Point(8, 21);
            this.AvailableDevicesDataGridView.MultiSelect = false;
            this.AvailableDevicesDataGridView.Name = "AvailableBluetoothDevicesDataGridView";
            this.AvailableDevicesDataGridView.RowHeadersVisible = false;
            this.AvailableDevicesDataGridView.RowTemplate.Height = 30;
            this.AvailableDevicesDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.AvailableDevicesDataGridView.Size = new System.Drawing.Size(537, 293);
            this.AvailableDevicesDataGridView.TabIndex = 0;
            this.AvailableDevicesDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellContentClick);
            this.AvailableDevicesDataGridView.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellContentClick);
            // 
            // AvailableDevices
            // 
            this.AvailableDevices.DataSource = typeof(DeviceList.DeviceRow);
            // 
            // AvailableDevicesGroupBox
            // 
            this.AvailableDevicesGroupBox.Controls.Add(this.AvailableDevicesDataGridView);
            this.AvailableDevicesGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AvailableDevicesGroupBox.Location = new System.Drawing.Point(0, 0);
            this.AvailableDevicesGroupBox.Name = "AvailableBluetoothDevicesGroupBox";
            this.AvailableDevicesGroupBox.Padding = new System.Windows.Forms.Padding(8);
            this.AvailableDevicesGroupBox.Size = new System.Drawing.Size(553, 322);
            this.AvailableDevicesGroupBox.TabIndex = 2;
            this.AvailableDevicesGroupBox.TabStop = false;
            this.AvailableDevicesGroupBox.Text = "Available Devices";
            // 
            // AvailableDevicesSelection
            // 
            this.AvailableDevicesSelection.DataPropertyName = "Selected";
            this.AvailableDevicesSelection.FillWeight = 0.9273935F;
            this.AvailableDevicesSelection.HeaderText = "Selected";
            this.AvailableDevicesSelection.MinimumWidth = 75;
            this.AvailableDevicesSelection.Name = "AvailableBluetoothDevicesSelection";
            // 
            // AvailableDevicesName
            // 
            this.AvailableDevicesName.DataPropertyName = "Name";
            this.AvailableDevicesName.FillWeight = 92.73935F;
            this.AvailableDevicesName.HeaderText = "Name";
            this.AvailableDevicesName.Name = "AvailableBluetoothDevicesName";
            this.AvailableDevicesName.ReadOnly = true;
            // 
            // AvailableDevicesAddress
            // 
            this.AvailableDevicesAddress.DataPropertyName = "Address";
            this.AvailableDevicesAddress.FillWeight = 92.73935F;
            this.AvailableDevicesAddress.HeaderText = "Address";
            this.AvailableDevicesAddress.Name = "AvailableBluetoothDevicesAddress";
            this.AvailableDevicesAddress.ReadOnly = true;
            // 
            // AvailableDevicesIsPaired
            // 
            this.AvailableDevicesIsPaired.DataPropertyName = "IsPaired";
            this.AvailableDevicesIsPaired.FillWeight = 1F;
            this.AvailableDevicesIsPaired.HeaderText = "Paired";
            this.AvailableDevicesIsPaired.MinimumWidth = 75;
            this.AvailableDevicesIsPaired.Name = "AvailableBluetoothDevicesIsPaired";
            this.AvailableDevicesIsPaired.ReadOnly = true;
            // 
            // DeviceListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.AvailableDevicesGroupBox);
            this.Name = "AvailableBluetooth";
            this.Size = new System.Drawing.Size(553, 322);
            ((System.ComponentModel.ISupportInitialize)(this.AvailableDevicesDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AvailableDevices)).EndInit();
            this.AvailableDevicesGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// the set of available devices
        /// </summary>
        private System.Windows.Forms.DataGridView AvailableDevicesDataGridView;

        /// <summary>
        /// bind the data grid to a set of items
        /// </summary>
        private System.Windows.Forms.BindingSource AvailableDevices;

        /// <summary>
        /// the group box that holds the data grid
        /// </summary>
        private System.Windows.Forms.GroupBox AvailableDevicesGroupBox;

        /// <summary>
        /// the device selection column
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn AvailableDevicesSelection;

        /// <summary>
        /// the device's name
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn AvailableDevicesName;

        /// <summary>
        /// the device's address
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn AvailableDevicesAddress;

        /// <summary>
        /// the device's is paired status
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn AvailableDevicesIsPaired;
    }
}
