using Infragistics.Win.Misc;

namespace WelmeBex.OBD2.Applications
{
    using WelmeBex.OBD2.Applications.Properties;
    partial class TroubleCodesPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TroubleCodesPage));
			Infragistics.Win.Appearance setupAppearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance setupAppearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance setupAppearance2 = new Infragistics.Win.Appearance();
			
			toolStripContainer = new System.Windows.Forms.ToolStripContainer();
			statusBar = new Infragistics.Win.Misc.UltraPanel();
			statusLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			troubleCodeInformationLabel = new Infragistics.Win.Misc.UltraLabel();
			troubleCodeInformation = new WelmeBex.OBD2.Applications.TroubleCodeInformation();
			troubleCodesLabel = new Infragistics.Win.Misc.UltraLabel();
			troubleCodesListView = new WelmeBex.OBD2.Applications.ThemedListView();
			troubleCodesImageList = new System.Windows.Forms.ImageList(components);
			splitter = new Infragistics.Win.Misc.UltraSplitter();
			tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			troubleCodeAdditionalInformationLabel = new Infragistics.Win.Misc.UltraLabel();
			troubleCodeAdditionalInformationListView = new WelmeBex.OBD2.Applications.ThemedListView();
			columnHeaderName = new System.Windows.Forms.ColumnHeader();
			columnHeaderValue = new System.Windows.Forms.ColumnHeader();
			toolStrip = new System.Windows.Forms.ToolStrip();
			saveButton = new System.Windows.Forms.ToolStripButton();
			loadButton = new System.Windows.Forms.ToolStripButton();
			toolStripButton4 = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			readButton = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			stopButton = new System.Windows.Forms.ToolStripButton();
			layoutManager = new Infragistics.Win.Misc.UltraGridBagLayoutManager(components);
			
			toolStripContainer.ContentPanel.SuspendLayout();
			toolStripContainer.TopToolStripPanel.SuspendLayout();
			toolStripContainer.SuspendLayout();
			statusBar.ClientArea.SuspendLayout();
			statusBar.SuspendLayout();
			statusLayoutPanel.SuspendLayout();
			tableLayoutPanel.SuspendLayout();
			toolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(layoutManager)).BeginInit();
			SuspendLayout();
			toolStripContainer.ContentPanel.Controls.Add(statusBar);
			toolStripContainer.ContentPanel.Controls.Add(splitter);
			toolStripContainer.ContentPanel.Controls.Add(tableLayoutPanel);
			resources.ApplyResources(toolStripContainer.ContentPanel, "toolStripContainer.ContentPanel");
			resources.ApplyResources(toolStripContainer, "toolStripContainer");
			toolStripContainer.Name = "toolStripContainer";
			toolStripContainer.TopToolStripPanel.Controls.Add(toolStrip);
			statusBar.ClientArea.Controls.Add(statusLayoutPanel);
			resources.ApplyResources(statusBar, "statusBar");
			statusBar.Name = "statusBar";
			statusLayoutPanel.Controls.Add(troubleCodeInformationLabel, 1, 0);
			statusLayoutPanel.Controls.Add(troubleCodeInformation, 1, 1);
			statusLayoutPanel.Controls.Add(troubleCodesLabel, 0, 0);
			statusLayoutPanel.Controls.Add(troubleCodesListView, 0, 1);
			resources.ApplyResources(statusLayoutPanel, "statusLayoutPanel");
			statusLayoutPanel.Name = "statusLayoutPanel";
			resources.ApplyResources(setupAppearance4, "setupAppearance4");
			resources.ApplyResources(setupAppearance4.FontData, "setupAppearance4.FontData");
			setupAppearance4.ForceApplyResources = "FontData|";
			troubleCodeInformationLabel.Appearance = setupAppearance4;
			resources.ApplyResources(troubleCodeInformationLabel, "troubleCodeInformationLabel");
			troubleCodeInformationLabel.Name = "troubleCodeInformationLabel";
			troubleCodeInformation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(troubleCodeInformation, "troubleCodeInformation");
			troubleCodeInformation.Name = "troubleCodeInformation";
			resources.ApplyResources(setupAppearance3, "setupAppearance3");
			resources.ApplyResources(setupAppearance3.FontData, "setupAppearance3.FontData");
			setupAppearance3.ForceApplyResources = "FontData|";
			troubleCodesLabel.Appearance = setupAppearance3;
			resources.ApplyResources(troubleCodesLabel, "troubleCodesLabel");
			troubleCodesLabel.Name = "troubleCodesLabel";
			troubleCodesListView.AutoArrange = false;
			resources.ApplyResources(troubleCodesListView, "troubleCodesListView");
			troubleCodesListView.GridLines = true;
			troubleCodesListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			troubleCodesListView.HideSelection = false;
			troubleCodesListView.MultiSelect = false;
			troubleCodesListView.Name = "troubleCodesListView";
			troubleCodesListView.SmallImageList = troubleCodesImageList;
			troubleCodesListView.UseCompatibleStateImageBehavior = false;
			troubleCodesListView.View = System.Windows.Forms.View.SmallIcon;
			troubleCodesListView.SelectedIndexChanged += OnTroubleCodesListViewSelectedIndexChanged;
			troubleCodesImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			resources.ApplyResources(troubleCodesImageList, "troubleCodesImageList");
			troubleCodesImageList.TransparentColor = System.Drawing.Color.Transparent;
			splitter.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(splitter, "splitter");
			splitter.Name = "splitter";
			splitter.RestoreExtent = 140;
			tableLayoutPanel.Controls.Add(troubleCodeAdditionalInformationLabel, 0, 0);
			tableLayoutPanel.Controls.Add(troubleCodeAdditionalInformationListView, 0, 1);
			resources.ApplyResources(tableLayoutPanel, "tableLayoutPanel");
			tableLayoutPanel.Name = "tableLayoutPanel";
			resources.ApplyResources(setupAppearance2, "setupAppearance2");
			resources.ApplyResources(setupAppearance2.FontData, "setupAppearance2.FontData");
			setupAppearance2.ForceApplyResources = "FontData|";
			troubleCodeAdditionalInformationLabel.Appearance = setupAppearance2;
			resources.ApplyResources(troubleCodeAdditionalInformationLabel, "troubleCodeAdditionalInformationLabel");
			tableLayoutPanel.SetColumnSpan(troubleCodeAdditionalInformationLabel, 2);
			troubleCodeAdditionalInformationLabel.Name = "troubleCodeAdditionalInformationLabel";
			troubleCodeAdditionalInformationListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			columnHeaderName,
			columnHeaderValue});
			resources.ApplyResources(troubleCodeAdditionalInformationListView, "troubleCodeAdditionalInformationListView");
			troubleCodeAdditionalInformationListView.Name = "troubleCodeAdditionalInformationListView";
			troubleCodeAdditionalInformationListView.UseCompatibleStateImageBehavior = false;
			troubleCodeAdditionalInformationListView.View = System.Windows.Forms.View.Details;
			resources.ApplyResources(columnHeaderName, "columnHeaderName");
			resources.ApplyResources(columnHeaderValue, "columnHeaderValue");
			resources.ApplyResources(toolStrip, "toolStrip");
			toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
			toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			saveButton,
			loadButton,
			toolStripButton4,
			toolStripSeparator1,
			readButton,
			toolStripSeparator3,
			stopButton});
			toolStrip.Name = "toolStrip";
			toolStrip.Stretch = true;
			resources.ApplyResources(saveButton, "saveButton");
			saveButton.Image = Resources.Save32x32;
			saveButton.Name = "saveButton";
			saveButton.Click += OnSaveTroubleCodesToolStripButtonClick;
			loadButton.Image = Resources.Open32x32;
			resources.ApplyResources(loadButton, "loadButton");
			loadButton.Name = "loadButton";
			loadButton.Click += OnLoadTroubleCodesToolStripButtonClick;
			resources.ApplyResources(toolStripButton4, "toolStripButton4");
			toolStripButton4.Image = Resources.Export32x32;
			toolStripButton4.Name = "toolStripButton4";
			toolStripButton4.Click += OnSaveReportToolStripButtonClick;
			toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
			resources.ApplyResources(readButton, "readButton");
			readButton.Image = Resources.Refresh32x32;
			readButton.Name = "readButton";
			readButton.Click += OnReadTroubleCodesToolStripButtonClick;
			toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");
			resources.ApplyResources(stopButton, "stopButton");
			stopButton.Image = Resources.ClearTroubleCodes32x32;
			stopButton.Name = "stopButton";
			stopButton.Click += OnClearTroubleCodesToolStripButtonClick;
			Controls.Add(toolStripContainer);
			resources.ApplyResources(this, "$this");
			Name = "TroubleCodesPage";
			
			toolStripContainer.ContentPanel.ResumeLayout(false);
			toolStripContainer.TopToolStripPanel.ResumeLayout(false);
			toolStripContainer.TopToolStripPanel.PerformLayout();
			toolStripContainer.ResumeLayout(false);
			toolStripContainer.PerformLayout();
			statusBar.ClientArea.ResumeLayout(false);
			statusBar.ResumeLayout(false);
			statusLayoutPanel.ResumeLayout(false);
			statusLayoutPanel.PerformLayout();
			tableLayoutPanel.ResumeLayout(false);
			toolStrip.ResumeLayout(false);
			toolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(layoutManager)).EndInit();
			ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.ToolStripContainer toolStripContainer;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton readButton;
        private System.Windows.Forms.ToolStripButton saveButton;
        private System.Windows.Forms.ToolStripButton stopButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.TableLayoutPanel statusLayoutPanel;
        private Infragistics.Win.Misc.UltraLabel troubleCodesLabel;
        private WelmeBex.OBD2.Applications.ThemedListView troubleCodesListView;
        private System.Windows.Forms.ImageList troubleCodesImageList;
        private WelmeBex.OBD2.Applications.TroubleCodeInformation troubleCodeInformation;
        private Infragistics.Win.Misc.UltraLabel troubleCodeInformationLabel;
        private System.Windows.Forms.ToolStripButton loadButton;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private Infragistics.Win.Misc.UltraLabel troubleCodeAdditionalInformationLabel;
        private Infragistics.Win.Misc.UltraSplitter splitter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private WelmeBex.OBD2.Applications.ThemedListView troubleCodeAdditionalInformationListView;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderValue;
        private Infragistics.Win.Misc.UltraPanel statusBar;
        private Infragistics.Win.Misc.UltraGridBagLayoutManager layoutManager;

        private static class NoDtcCategories
        {
            public const string None = "None";
            public const string Stored = "Stored";
            public const string Pending = "Pending";
            public const string Permanent = "Permanent";
        }

        private static class WarningDtcCategories
        {
            public const string None = "None";
            public const string Stored = "Stored";
            public const string Pending = "Pending";
            public const string Permanent = "Permanent";
        }
    }
}
