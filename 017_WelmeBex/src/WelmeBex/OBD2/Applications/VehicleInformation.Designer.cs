namespace WelmeBex.OBD2.Applications
{
   using System;
   using System.ComponentModel;
   using System.Drawing;
   using System.Windows.Forms;
   using Infragistics.Win;
   using Infragistics.Win.Misc;
   using WelmeBex.Common;
   using WelmeBex.Interfaces;
   using WelmeBex.Utilities;

   public partial class VehicleInformation
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components;

      private System.Windows.Forms.DataGridView performanceTrackingDataGridView;
      private System.Windows.Forms.ToolStripContainer toolStripContainer;
      private System.Windows.Forms.ToolStrip toolStrip;
      private System.Windows.Forms.ToolStripButton vehicleInfoToolStripButton;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
      private System.Windows.Forms.ToolStripButton retrieveToolStripButton;
      private System.Windows.Forms.BindingSource performanceTrackingBindingSource;
      private System.Windows.Forms.BindingSource technicalInfoBindingSource;
      private System.Windows.Forms.DataGridView technicalInfoDataGridView;
      private System.Windows.Forms.DataGridViewTextBoxColumn technicalNameColumn;
      private System.Windows.Forms.DataGridViewTextBoxColumn technicalValueColumn;
      private System.Windows.Forms.DataGridViewTextBoxColumn trackingIdColumn;
      private System.Windows.Forms.DataGridViewTextBoxColumn traceabilityValueColumn;
      private System.Windows.Forms.DataGridViewTextBoxColumn trackingValueColumn;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
      private System.Windows.Forms.ToolStripLabel titleToolStripLabel;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
      private System.Windows.Forms.ToolStripLabel statusLabel;
      private System.Windows.Forms.ToolStripButton loadToolStripButton;
      private System.Windows.Forms.ToolStripButton reportToolStripButton;
      private System.Windows.Forms.SplitContainer splitContainer;
      private System.Windows.Forms.TableLayoutPanel performanceTableLayoutPanel;
      private System.Windows.Forms.TableLayoutPanel technicalTableLayoutPanel;
      private Infragistics.Win.Misc.UltraLabel vehicleInfoLabel;
      private Infragistics.Win.Misc.UltraLabel perfTrackingLabel;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (this.components != null))
         {
            this.components.Dispose();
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VehicleInformation));
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
         Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
         Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
         this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
         this.splitContainer = new System.Windows.Forms.SplitContainer();
         this.technicalTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.technicalInfoDataGridView = new System.Windows.Forms.DataGridView();
         this.technicalNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.technicalValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.technicalInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
         this.vehicleInfoLabel = new Infragistics.Win.Misc.UltraLabel();
         this.performanceTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.performanceTrackingDataGridView = new System.Windows.Forms.DataGridView();
         this.trackingIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.traceabilityValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.trackingValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.performanceTrackingBindingSource = new System.Windows.Forms.BindingSource(this.components);
         this.perfTrackingLabel = new Infragistics.Win.Misc.UltraLabel();
         this.toolStrip = new System.Windows.Forms.ToolStrip();
         this.vehicleInfoToolStripButton = new System.Windows.Forms.ToolStripButton();
         this.loadToolStripButton = new System.Windows.Forms.ToolStripButton();
         this.reportToolStripButton = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
         this.retrieveToolStripButton = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
         this.titleToolStripLabel = new System.Windows.Forms.ToolStripLabel();
         this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
         this.statusLabel = new System.Windows.Forms.ToolStripLabel();
         this.toolStripContainer.ContentPanel.SuspendLayout();
         this.toolStripContainer.TopToolStripPanel.SuspendLayout();
         this.toolStripContainer.SuspendLayout();
         this.splitContainer.Panel1.SuspendLayout();
         this.splitContainer.Panel2.SuspendLayout();
         this.splitContainer.SuspendLayout();
         this.technicalTableLayoutPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.technicalInfoDataGridView)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.technicalInfoBindingSource)).BeginInit();
         this.performanceTableLayoutPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.performanceTrackingDataGridView)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.performanceTrackingBindingSource)).BeginInit();
         this.toolStrip.SuspendLayout();
         this.SuspendLayout();
         // 
         // toolStripContainer
         // 
         // 
         // toolStripContainer.ContentPanel
         // 
         this.toolStripContainer.ContentPanel.Controls.Add(this.splitContainer);
         resources.ApplyResources(this.toolStripContainer.ContentPanel, "toolStripContainer.ContentPanel");
         resources.ApplyResources(this.toolStripContainer, "toolStripContainer");
         this.toolStripContainer.Name = "toolStripContainer";
         // 
         // toolStripContainer.TopToolStripPanel
         // 
         this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip);
         // 
         // splitContainer
         // 
         resources.ApplyResources(this.splitContainer, "splitContainer");
         this.splitContainer.Name = "splitContainer";
         // 
         // splitContainer.Panel1
         // 
         this.splitContainer.Panel1.Controls.Add(this.technicalTableLayoutPanel);
         // 
         // splitContainer.Panel2
         // 
         this.splitContainer.Panel2.Controls.Add(this.performanceTableLayoutPanel);
         // 
         // technicalTableLayoutPanel
         // 
         resources.ApplyResources(this.technicalTableLayoutPanel, "technicalTableLayoutPanel");
         this.technicalTableLayoutPanel.Controls.Add(this.technicalInfoDataGridView, 0, 1);
         this.technicalTableLayoutPanel.Controls.Add(this.vehicleInfoLabel, 0, 0);
         this.technicalTableLayoutPanel.Name = "technicalTableLayoutPanel";
         // 
         // technicalInfoDataGridView
         // 
         this.technicalInfoDataGridView.AllowUserToAddRows = false;
         this.technicalInfoDataGridView.AllowUserToDeleteRows = false;
         this.technicalInfoDataGridView.AutoGenerateColumns = false;
         this.technicalInfoDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
         this.technicalInfoDataGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
         dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
         dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
         dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
         dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
         dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
         this.technicalInfoDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
         resources.ApplyResources(this.technicalInfoDataGridView, "technicalInfoDataGridView");
         this.technicalInfoDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.technicalNameColumn,
            this.technicalValueColumn});
         this.technicalInfoDataGridView.DataSource = this.technicalInfoBindingSource;
         this.technicalInfoDataGridView.Name = "technicalInfoDataGridView";
         this.technicalInfoDataGridView.RowHeadersVisible = false;
         this.technicalInfoDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
         this.technicalInfoDataGridView.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.technicalInfoDataGridView.RowTemplate.Height = 25;
         // 
         // technicalNameColumn
         // 
         this.technicalNameColumn.DataPropertyName = "ECU";
         dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
         dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.technicalNameColumn.DefaultCellStyle = dataGridViewCellStyle2;
         resources.ApplyResources(this.technicalNameColumn, "technicalNameColumn");
         this.technicalNameColumn.Name = "technicalNameColumn";
         this.technicalNameColumn.ReadOnly = true;
         // 
         // technicalValueColumn
         // 
         this.technicalValueColumn.DataPropertyName = "Value";
         dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
         dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.technicalValueColumn.DefaultCellStyle = dataGridViewCellStyle3;
         this.technicalValueColumn.FillWeight = 200F;
         resources.ApplyResources(this.technicalValueColumn, "technicalValueColumn");
         this.technicalValueColumn.Name = "technicalValueColumn";
         // 
         // technicalInfoBindingSource
         // 
         this.technicalInfoBindingSource.DataSource = typeof(DeviceInfo);
         // 
         // vehicleInfoLabel
         // 
         resources.ApplyResources(appearance1, "appearance1");
         resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
         appearance1.ForceApplyResources = "FontData|";
         this.vehicleInfoLabel.Appearance = appearance1;
         resources.ApplyResources(this.vehicleInfoLabel, "vehicleInfoLabel");
         this.vehicleInfoLabel.Name = "vehicleInfoLabel";
         // 
         // performanceTableLayoutPanel
         // 
         resources.ApplyResources(this.performanceTableLayoutPanel, "performanceTableLayoutPanel");
         this.performanceTableLayoutPanel.Controls.Add(this.performanceTrackingDataGridView, 0, 1);
         this.performanceTableLayoutPanel.Controls.Add(this.perfTrackingLabel, 0, 0);
         this.performanceTableLayoutPanel.Name = "performanceTableLayoutPanel";
         // 
         // performanceTrackingDataGridView
         // 
         this.performanceTrackingDataGridView.AllowUserToAddRows = false;
         this.performanceTrackingDataGridView.AllowUserToDeleteRows = false;
         this.performanceTrackingDataGridView.AutoGenerateColumns = false;
         this.performanceTrackingDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
         this.performanceTrackingDataGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
         dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
         dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
         dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
         dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
         dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
         this.performanceTrackingDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
         resources.ApplyResources(this.performanceTrackingDataGridView, "performanceTrackingDataGridView");
         this.performanceTrackingDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.trackingIdColumn,
            this.traceabilityValueColumn,
            this.trackingValueColumn});
         this.performanceTrackingDataGridView.DataSource = this.performanceTrackingBindingSource;
         this.performanceTrackingDataGridView.MultiSelect = false;
         this.performanceTrackingDataGridView.Name = "performanceTrackingDataGridView";
         this.performanceTrackingDataGridView.ReadOnly = true;
         this.performanceTrackingDataGridView.RowHeadersVisible = false;
         this.performanceTrackingDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
         this.performanceTrackingDataGridView.RowTemplate.Height = 25;
         // 
         // trackingIdColumn
         // 
         this.trackingIdColumn.DataPropertyName = "Name";
         dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
         this.trackingIdColumn.DefaultCellStyle = dataGridViewCellStyle5;
         this.trackingIdColumn.FillWeight = 20F;
         resources.ApplyResources(this.trackingIdColumn, "trackingIdColumn");
         this.trackingIdColumn.Name = "trackingIdColumn";
         this.trackingIdColumn.ReadOnly = true;
         // 
         // traceabilityValueColumn
         // 
         this.traceabilityValueColumn.DataPropertyName = "ECU";
         dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
         this.traceabilityValueColumn.DefaultCellStyle = dataGridViewCellStyle6;
         resources.ApplyResources(this.traceabilityValueColumn, "traceabilityValueColumn");
         this.traceabilityValueColumn.Name = "traceabilityValueColumn";
         this.traceabilityValueColumn.ReadOnly = true;
         // 
         // trackingValueColumn
         // 
         this.trackingValueColumn.DataPropertyName = "Value";
         dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
         this.trackingValueColumn.DefaultCellStyle = dataGridViewCellStyle7;
         this.trackingValueColumn.FillWeight = 20F;
         resources.ApplyResources(this.trackingValueColumn, "trackingValueColumn");
         this.trackingValueColumn.Name = "trackingValueColumn";
         this.trackingValueColumn.ReadOnly = true;
         // 
         // performanceTrackingBindingSource
         // 
         this.performanceTrackingBindingSource.DataSource = typeof(InPerformanceTrackingCounter);
         // 
         // perfTrackingLabel
         // 
         resources.ApplyResources(appearance2, "appearance2");
         resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
         appearance2.ForceApplyResources = "FontData|";
         this.perfTrackingLabel.Appearance = appearance2;
         resources.ApplyResources(this.perfTrackingLabel, "perfTrackingLabel");
         this.perfTrackingLabel.Name = "perfTrackingLabel";
         // 
         // toolStrip
         // 
         resources.ApplyResources(this.toolStrip, "toolStrip");
         this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
         this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.vehicleInfoToolStripButton,
            this.loadToolStripButton,
            this.reportToolStripButton,
            this.toolStripSeparator1,
            this.retrieveToolStripButton,
            this.toolStripSeparator2,
            this.titleToolStripLabel,
            this.toolStripSeparator3,
            this.statusLabel});
         this.toolStrip.Name = "toolStrip";
         this.toolStrip.Stretch = true;
         // 
         // vehicleInfoToolStripButton
         // 
         resources.ApplyResources(this.vehicleInfoToolStripButton, "vehicleInfoToolStripButton");
         this.vehicleInfoToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Save32x32;
         this.vehicleInfoToolStripButton.Name = "vehicleInfoToolStripButton";
         this.vehicleInfoToolStripButton.Click += new System.EventHandler(this.OnButtonSaveClick);
         // 
         // loadToolStripButton
         // 
         this.loadToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Open32x32;
         resources.ApplyResources(this.loadToolStripButton, "loadToolStripButton");
         this.loadToolStripButton.Name = "loadToolStripButton";
         this.loadToolStripButton.Click += new System.EventHandler(this.OnButtonLoadClick);
         // 
         // reportToolStripButton
         // 
         resources.ApplyResources(this.reportToolStripButton, "reportToolStripButton");
         this.reportToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Export32x32;
         this.reportToolStripButton.Name = "reportToolStripButton";
         this.reportToolStripButton.Click += new System.EventHandler(this.OnButtonReportClick);
         // 
         // toolStripSeparator1
         // 
         this.toolStripSeparator1.Name = "toolStripSeparator1";
         resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
         // 
         // retrieveToolStripButton
         // 
         this.retrieveToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Refresh32x32;
         resources.ApplyResources(this.retrieveToolStripButton, "retrieveToolStripButton");
         this.retrieveToolStripButton.Name = "retrieveToolStripButton";
         this.retrieveToolStripButton.Click += new System.EventHandler(this.OnButtonRetrieveClick);
         // 
         // toolStripSeparator2
         // 
         this.toolStripSeparator2.Name = "toolStripSeparator2";
         resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
         // 
         // titleToolStripLabel
         // 
         resources.ApplyResources(this.titleToolStripLabel, "titleToolStripLabel");
         this.titleToolStripLabel.Name = "titleToolStripLabel";
         // 
         // toolStripSeparator3
         // 
         this.toolStripSeparator3.Name = "toolStripSeparator3";
         resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
         // 
         // statusLabel
         // 
         resources.ApplyResources(this.statusLabel, "statusLabel");
         this.statusLabel.Name = "statusLabel";
         // 
         // VehicleInformation
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         this.Controls.Add(this.toolStripContainer);
         resources.ApplyResources(this, "$this");
         this.Name = "VehicleInformation";
         this.toolStripContainer.ContentPanel.ResumeLayout(false);
         this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
         this.toolStripContainer.TopToolStripPanel.PerformLayout();
         this.toolStripContainer.ResumeLayout(false);
         this.toolStripContainer.PerformLayout();
         this.splitContainer.Panel1.ResumeLayout(false);
         this.splitContainer.Panel2.ResumeLayout(false);
         this.splitContainer.ResumeLayout(false);
         this.technicalTableLayoutPanel.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.technicalInfoDataGridView)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.technicalInfoBindingSource)).EndInit();
         this.performanceTableLayoutPanel.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.performanceTrackingDataGridView)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.performanceTrackingBindingSource)).EndInit();
         this.toolStrip.ResumeLayout(false);
         this.toolStrip.PerformLayout();
         this.ResumeLayout(false);
      }

      #endregion
   }
}
