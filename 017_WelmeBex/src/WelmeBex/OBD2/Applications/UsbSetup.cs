/*
 * Lists the USB adapters reported by the scan tool in a grid bound to wrapper objects, and ticks
 * the row whose serial number matches the saved USB connection preference. Initialize must run
 * after construction, because it stores the shared context that every other method reads and
 * subscribes to the message dispatcher. Each dispatcher message schedules a delayed rebuild of the
 * list on a worker thread, which then runs the rebuild on the UI thread. Clicking the tick column
 * saves that device and unticks every other row. Errors go to the context's status display instead
 * of propagating.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

using WelmeBex.Common;
using WelmeBex.Controls;
using WelmeBex.Utilities;
using WelmeBex.Interfaces;

namespace WelmeBex.OBD2.Applications {
    public class UsbSetup: System.Windows.Forms.UserControl {
        /// <summary>
        /// Assigned only by Initialize, so every method below depends on Initialize having run
        /// first.
        /// </summary>
        private WelmeBex.Interfaces.IContext m_Context;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dgUsbDevices;
        private System.Windows.Forms.BindingSource bsUsbDevices;
        private System.Windows.Forms.GroupBox groupBox1;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

        public UsbSetup() {
            InitializeComponent();
        }

        public void Initialize(WelmeBex.Interfaces.IContext context) {
            m_Context = context;
            m_Context.MessageDispatcher.MessageReceived += OnMessageReceived;
            try {
                DisplayDevices();
            } catch (Exception ex) {
                DisplayError(ex);
            }
        }

        /// <summary>
        /// Rebuilds the bound list from scratch on each call, so adapters that were unplugged drop
        /// out and newly attached ones appear.
        /// </summary>
        private void DisplayDevices() {
            IList<UsbDevice> devices = m_Context.ScanTool.GetUsbDevices();

            // Suspending binding stops the grid from updating after every Clear and Add, and the
            // finally block resumes it even if reading a device throws.
            bsUsbDevices.SuspendBinding();
            try
            {
                bsUsbDevices.Clear();
                foreach (UsbDevice device in devices)
                {
                    bool selected = device.SerialNumber == m_Context.Preferences.Communications.UsbSettings.Device.SerialNumber;
                    UsbDeviceWrapper wrapper = new UsbDeviceWrapper(device);
                    // With one device whose serial differs from the saved one, that device is
                    // ticked and replaces the preference. With two unmatched devices, neither row
                    // is ticked.
                    if (!selected && devices.Count == 1)
                    {
                        selected = true;
                        m_Context.Preferences.Communications.UsbSettings = new UsbConnectionSettings(device);
                    }
                    wrapper.Selected = selected;
                    bsUsbDevices.Add(wrapper);
                }
            }
            finally {
                bsUsbDevices.ResumeBinding();
            }

        }

        private void DisplayError(Exception e) {
            m_Context.StatusDisplay.DisplayError(e);
        }
        /// <summary>
        /// Fires for every dispatcher message, not just device ones. The sleep runs on a worker
        /// thread so the UI stays responsive while it waits.
        /// </summary>
        private void OnMessageReceived(object sender, EventArgs e) {
            ThreadHelper.AsyncExecute(delegate
            {
                System.Threading.Thread.Sleep(4000); // to make sure device is addressable by TouchScan
                // The grid and binding source may only be touched from the thread that owns the
                // control, so the rebuild is marshalled back to it.
                ThreadHelper.SyncExecute((Control) this, delegate
                {
                    try
                    {
                        DisplayDevices();
                    }
                    catch (Exception ex)
                    {
                        m_Context.StatusDisplay.DisplayError(ex);
                    }
                });
            });
        }
        /// <summary>
        /// Also handles double clicks. Clicks in the text columns are ignored.
        /// </summary>
        private void dgUsbDevices_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            try {
                if (e.ColumnIndex == dataGridViewCheckBoxColumn1.Index) {
                    bsUsbDevices.SuspendBinding();
                    try {
                        m_Context.Preferences.Communications.UsbSettings = new UsbConnectionSettings(((UsbDeviceWrapper) bsUsbDevices[e.RowIndex]).Device);
                        // Walks every row so that the clicked one ends up as the only ticked row,
                        // making the check box column behave like a radio group.
                        for (int i = 0; i < dgUsbDevices.Rows.Count; i++) {
                            bool selected = false;
                            if (i == e.RowIndex) {
                                selected = true;
                            }
                            ((UsbDeviceWrapper)dgUsbDevices.Rows[i].DataBoundItem).Selected = selected;
                        }
                    } finally {
                        bsUsbDevices.ResumeBinding();
                    }
                    // Redraws the grid so the new tick states show once binding has resumed.
                    dgUsbDevices.Refresh();
                }
            } catch (Exception ex) {
                DisplayError(ex);
            }
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (m_Context != null)) {
                m_Context.MessageDispatcher.MessageReceived -= OnMessageReceived;
            }
            if (disposing && (components != null)) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsbSetup));
            this.dgUsbDevices = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsUsbDevices = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgUsbDevices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUsbDevices)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgUsbDevices
            // 
            this.dgUsbDevices.AllowUserToAddRows = false;
            this.dgUsbDevices.AllowUserToDeleteRows = false;
            this.dgUsbDevices.AutoGenerateColumns = false;
            this.dgUsbDevices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgUsbDevices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgUsbDevices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.dgUsbDevices.DataSource = this.bsUsbDevices;
            resources.ApplyResources(this.dgUsbDevices, "dgUsbDevices");
            this.dgUsbDevices.MultiSelect = false;
            this.dgUsbDevices.Name = "dgUsbDevices";
            this.dgUsbDevices.RowHeadersVisible = false;
            this.dgUsbDevices.RowTemplate.Height = 30;
            this.dgUsbDevices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgUsbDevices.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgUsbDevices_CellContentClick);
            this.dgUsbDevices.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgUsbDevices_CellContentClick);
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "Selected";
            this.dataGridViewCheckBoxColumn1.FillWeight = 1F;
            resources.ApplyResources(this.dataGridViewCheckBoxColumn1, "dataGridViewCheckBoxColumn1");
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "DeviceID";
            this.dataGridViewTextBoxColumn1.FillWeight = 92.8934F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "DisplayName";
            this.dataGridViewTextBoxColumn2.FillWeight = 92.8934F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // bsUsbDevices
            // 
            this.bsUsbDevices.DataSource = typeof(WelmeBex.OBD2.Applications.UsbDeviceWrapper);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgUsbDevices);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // UsbSetup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "UsbSetup";
            ((System.ComponentModel.ISupportInitialize)(this.dgUsbDevices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUsbDevices)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
