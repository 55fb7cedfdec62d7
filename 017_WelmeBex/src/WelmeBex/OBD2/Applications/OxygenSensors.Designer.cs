namespace WelmeBex.OBD2.Applications
{
    partial class OxygenSensors
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OxygenSensors));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.OxygenSensorsListView = new ThemedListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.panelGlobalServiceResults = new System.Windows.Forms.Panel();
            this.tableLayoutPanelGlobal = new System.Windows.Forms.TableLayoutPanel();
            this.OxygenSensorsDataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.oxygenSensorsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pictureBoxDiagram = new WelmeBex.Controls.HighQualityPictureBox();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLoad = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelInfo = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripStatusLabelMessage = new System.Windows.Forms.ToolStripLabel();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelGlobalServiceResults.SuspendLayout();
            this.tableLayoutPanelGlobal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OxygenSensorsDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oxygenSensorsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDiagram)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.ContentPanel.Controls.Add(this.tableLayoutPanelMain);
            resources.ApplyResources(this.toolStripContainer.ContentPanel, "toolStripContainer.ContentPanel");
            resources.ApplyResources(this.toolStripContainer, "toolStripContainer");
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip);
            // 
            // tableLayoutPanelMain
            // 
            resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
            this.tableLayoutPanelMain.Controls.Add(this.OxygenSensorsListView, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.panelGlobalServiceResults, 0, 1);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            // 
            // OxygenSensorsListView
            // 
            this.OxygenSensorsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            resources.ApplyResources(this.OxygenSensorsListView, "OxygenSensorsListView");
            this.OxygenSensorsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.OxygenSensorsListView.MultiSelect = false;
            this.OxygenSensorsListView.Name = "OxygenSensorsListView";
            this.OxygenSensorsListView.UseCompatibleStateImageBehavior = false;
            this.OxygenSensorsListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // panelGlobalServiceResults
            // 
            resources.ApplyResources(this.panelGlobalServiceResults, "panelGlobalServiceResults");
            this.panelGlobalServiceResults.Controls.Add(this.tableLayoutPanelGlobal);
            this.panelGlobalServiceResults.Name = "panelGlobalServiceResults";
            // 
            // tableLayoutPanelGlobal
            // 
            resources.ApplyResources(this.tableLayoutPanelGlobal, "tableLayoutPanelGlobal");
            this.tableLayoutPanelGlobal.Controls.Add(this.OxygenSensorsDataGridView, 0, 0);
            this.tableLayoutPanelGlobal.Controls.Add(this.pictureBoxDiagram, 1, 0);
            this.tableLayoutPanelGlobal.Name = "tableLayoutPanelGlobal";
            // 
            // OxygenSensorsDataGridView
            // 
            this.OxygenSensorsDataGridView.AllowUserToAddRows = false;
            this.OxygenSensorsDataGridView.AllowUserToDeleteRows = false;
            this.OxygenSensorsDataGridView.AutoGenerateColumns = false;
            this.OxygenSensorsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.OxygenSensorsDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.OxygenSensorsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.OxygenSensorsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewImageColumn1});
            this.OxygenSensorsDataGridView.DataSource = this.oxygenSensorsBindingSource;
            resources.ApplyResources(this.OxygenSensorsDataGridView, "OxygenSensorsDataGridView");
            this.OxygenSensorsDataGridView.MinimumSize = new System.Drawing.Size(195, 0);
            this.OxygenSensorsDataGridView.Name = "OxygenSensorsDataGridView";
            this.OxygenSensorsDataGridView.RowHeadersVisible = false;
            this.OxygenSensorsDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Description";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.DataPropertyName = "Image";
            this.dataGridViewImageColumn1.FillWeight = 50F;
            resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            // 
            // oxygenSensorsBindingSource
            // 
            this.oxygenSensorsBindingSource.DataSource = typeof(GlobalResultItem);
            // 
            // pictureBoxDiagram
            // 
            this.pictureBoxDiagram.BackgroundImage = global::WelmeBex.OBD2.Applications.Properties.Resources.OxygenSensorDiagram;
            resources.ApplyResources(this.pictureBoxDiagram, "pictureBoxDiagram");
            this.pictureBoxDiagram.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxDiagram.MinimumSize = new System.Drawing.Size(530, 100);
            this.pictureBoxDiagram.Name = "pictureBoxDiagram";
            this.pictureBoxDiagram.TabStop = false;
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSave,
            this.toolStripButtonLoad,
            this.toolStripButtonExport,
            this.toolStripSeparator1,
            this.toolStripButtonRefresh,
            this.toolStripSeparator2,
            this.toolStripLabelInfo,
            this.toolStripSeparator3,
            this.toolStripStatusLabelMessage});
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Stretch = true;
            // 
            // toolStripButtonSave
            // 
            resources.ApplyResources(this.toolStripButtonSave, "toolStripButtonSave");
            this.toolStripButtonSave.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Save32x32;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Click += new System.EventHandler(this.ToolStripButtonSave_Click);
            // 
            // toolStripButtonLoad
            // 
            this.toolStripButtonLoad.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Open32x32;
            resources.ApplyResources(this.toolStripButtonLoad, "toolStripButtonLoad");
            this.toolStripButtonLoad.Name = "toolStripButtonLoad";
            this.toolStripButtonLoad.Click += new System.EventHandler(this.ToolStripButtonLoad_Click);
            // 
            // toolStripButtonExport
            // 
            resources.ApplyResources(this.toolStripButtonExport, "toolStripButtonExport");
            this.toolStripButtonExport.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Export32x32;
            this.toolStripButtonExport.Name = "toolStripButtonExport";
            this.toolStripButtonExport.Click += new System.EventHandler(this.ToolStripButtonExport_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Refresh32x32;
            resources.ApplyResources(this.toolStripButtonRefresh, "toolStripButtonRefresh");
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.RetrieveButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripLabelInfo
            // 
            resources.ApplyResources(this.toolStripLabelInfo, "toolStripLabelInfo");
            this.toolStripLabelInfo.Name = "toolStripLabelInfo";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripStatusLabelMessage
            // 
            resources.ApplyResources(this.toolStripStatusLabelMessage, "toolStripStatusLabelMessage");
            this.toolStripStatusLabelMessage.Name = "toolStripStatusLabelMessage";
            // 
            // OxygenSensors
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.toolStripContainer);
            this.Name = "OxygenSensors";
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.panelGlobalServiceResults.ResumeLayout(false);
            this.tableLayoutPanelGlobal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OxygenSensorsDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oxygenSensorsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDiagram)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.ToolStripContainer toolStripContainer;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButtonSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabelInfo;
        private ThemedListView OxygenSensorsListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripStatusLabelMessage;
        private WelmeBex.Controls.HighQualityPictureBox pictureBoxDiagram;
        private System.Windows.Forms.DataGridView OxygenSensorsDataGridView;
        private System.Windows.Forms.BindingSource oxygenSensorsBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.Panel panelGlobalServiceResults;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelGlobal;
        private System.Windows.Forms.ToolStripButton toolStripButtonLoad;
        private System.Windows.Forms.ToolStripButton toolStripButtonExport;
    }
}
