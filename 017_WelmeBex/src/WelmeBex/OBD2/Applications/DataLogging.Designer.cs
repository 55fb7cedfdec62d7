using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.Misc;

using WelmeBex.OBD2.Applications.Logs;

namespace WelmeBex.OBD2.Applications
{
	using WelmeBex.OBD2.Applications.Properties;
	public partial class DataLogging
	{
		private System.ComponentModel.IContainer components = null;
		private ToolStripContainer toolStripContainer;
		private ToolStrip toolStrip;
		private ToolStripButton btnStart;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton btnPlay;
		private ToolStripButton btnFastForward;
		private ToolStripButton btnStop;
		private TextBox txtFileDirectory;
		private Label lblFileDirectory;
		private Button btnBrowseFolder;
		private TableLayoutPanel mainTable;
		private TableLayoutPanel fileLocationGroup;
		private RadioButton rbTdl;
		private RadioButton rbCsv;
		private RadioButton rbAll;
		private ToolStripButton btnPause;
		private TableLayoutPanel settingsTable;
		private LoggableItemGridSelector printItemSelector;
		private UltraLabel loggableItemsLabel;
		private CheckBox compressDataChkbox;
		private UltraLabel settingsLabel;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataLogging));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.toolStripContainer = new ToolStripContainer();
			this.mainTable = new TableLayoutPanel();
			this.fileLocationGroup = new TableLayoutPanel();
			this.rbTdl = new RadioButton();
			this.rbCsv = new RadioButton();
			this.rbAll = new RadioButton();
			this.loggableItemsLabel = new UltraLabel();
			this.settingsTable = new TableLayoutPanel();
			this.lblFileDirectory = new Label();
			this.txtFileDirectory = new TextBox();
			this.btnBrowseFolder = new Button();
			this.compressDataChkbox = new CheckBox();
			this.settingsLabel = new UltraLabel();
			this.toolStrip = new ToolStrip();
			this.btnStart = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.btnPlay = new ToolStripButton();
			this.btnPause = new ToolStripButton();
			this.btnFastForward = new ToolStripButton();
			this.btnStop = new ToolStripButton();
			this.printItemSelector = new LoggableItemGridSelector();
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			this.mainTable.SuspendLayout();
			this.fileLocationGroup.SuspendLayout();
			this.settingsTable.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripContainer
			// 
			this.toolStripContainer.ContentPanel.Controls.Add(this.mainTable);
			resources.ApplyResources(this.toolStripContainer.ContentPanel, "toolStripContainer.ContentPanel");
			resources.ApplyResources(this.toolStripContainer, "toolStripContainer");
			this.toolStripContainer.Name = "toolStripContainer";
			this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip);
			// 
			// mainTable
			// 
			resources.ApplyResources(this.mainTable, "mainTable");
			this.mainTable.Controls.Add(this.printItemSelector, 0, 3);
			this.mainTable.Controls.Add(this.loggableItemsLabel, 0, 2);
			this.mainTable.Controls.Add(this.settingsTable, 0, 1);
			this.mainTable.Controls.Add(this.settingsLabel, 0, 0);
			this.mainTable.Name = "mainTable";
			// 
			// fileLocationGroup
			// 
			resources.ApplyResources(this.fileLocationGroup, "fileLocationGroup");
			this.settingsTable.SetColumnSpan(this.fileLocationGroup, 3);
			this.fileLocationGroup.Controls.Add(this.rbTdl, 0, 0);
			this.fileLocationGroup.Controls.Add(this.rbCsv, 1, 0);
			this.fileLocationGroup.Controls.Add(this.rbAll, 2, 0);
			this.fileLocationGroup.Name = "fileLocationGroup";
			// 
			// rbTdl
			// 
			resources.ApplyResources(this.rbTdl, "rbTdl");
			this.rbTdl.Checked = true;
			this.rbTdl.Name = "rbTdl";
			this.rbTdl.TabStop = true;
			this.rbTdl.UseVisualStyleBackColor = true;
			this.rbTdl.CheckedChanged += new EventHandler(this.rbTdl_CheckedChanged);
			// 
			// rbCsv
			// 
			resources.ApplyResources(this.rbCsv, "rbCsv");
			this.rbCsv.Name = "rbCsv";
			this.rbCsv.UseVisualStyleBackColor = true;
			this.rbCsv.CheckedChanged += new EventHandler(this.rbCsv_CheckedChanged);
			// 
			// rbAll
			// 
			resources.ApplyResources(this.rbAll, "rbAll");
			this.rbAll.Name = "rbAll";
			this.rbAll.UseVisualStyleBackColor = true;
			this.rbAll.CheckedChanged += new EventHandler(this.rbAll_CheckedChanged);
			// 
			// loggableItemsLabel
			// 
			resources.ApplyResources(appearance1, "appearance1");
			resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
			appearance1.ForceApplyResources = "FontData|";
			this.loggableItemsLabel.Appearance = appearance1;
			resources.ApplyResources(this.loggableItemsLabel, "loggableItemsLabel");
			this.loggableItemsLabel.Name = "loggableItemsLabel";
			// 
			// settingsTable
			// 
			resources.ApplyResources(this.settingsTable, "settingsTable");
			this.settingsTable.Controls.Add(this.lblFileDirectory, 0, 2);
			this.settingsTable.Controls.Add(this.fileLocationGroup, 0, 0);
			this.settingsTable.Controls.Add(this.txtFileDirectory, 1, 2);
			this.settingsTable.Controls.Add(this.btnBrowseFolder, 2, 2);
			this.settingsTable.Controls.Add(this.compressDataChkbox, 0, 1);
			this.settingsTable.Name = "settingsTable";
			// 
			// lblFileDirectory
			// 
			resources.ApplyResources(this.lblFileDirectory, "lblFileDirectory");
			this.lblFileDirectory.Name = "lblFileDirectory";
			// 
			// txtFileDirectory
			// 
			resources.ApplyResources(this.txtFileDirectory, "txtFileDirectory");
			this.txtFileDirectory.Name = "txtFileDirectory";
			this.txtFileDirectory.ReadOnly = true;
			// 
			// btnBrowseFolder
			// 
			resources.ApplyResources(this.btnBrowseFolder, "btnBrowseFolder");
			this.btnBrowseFolder.Image = Resources.BrowseFolder16x16;
			this.btnBrowseFolder.Name = "btnBrowseFolder";
			this.btnBrowseFolder.UseVisualStyleBackColor = true;
			this.btnBrowseFolder.Click += new EventHandler(this.BrowseFolder_Click);
			// 
			// compressDataChkbox
			// 
			resources.ApplyResources(this.compressDataChkbox, "compressDataChkbox");
			this.settingsTable.SetColumnSpan(this.compressDataChkbox, 2);
			this.compressDataChkbox.Name = "compressDataChkbox";
			this.compressDataChkbox.UseVisualStyleBackColor = true;
			// 
			// settingsLabel
			// 
			resources.ApplyResources(appearance2, "appearance2");
			resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
			appearance2.ForceApplyResources = "FontData|";
			this.settingsLabel.Appearance = appearance2;
			resources.ApplyResources(this.settingsLabel, "settingsLabel");
			this.settingsLabel.Name = "settingsLabel";
			// 
			// toolStrip
			// 
			resources.ApplyResources(this.toolStrip, "toolStrip");
			this.toolStrip.ImageScalingSize = new Size(32, 32);
			this.toolStrip.Items.AddRange(new ToolStripItem[] {
				this.btnStart,
				this.toolStripSeparator1,
				this.btnPlay,
				this.btnPause,
				this.btnFastForward,
				this.btnStop});
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Stretch = true;
			// 
			// btnStart
			// 
			this.btnStart.CheckOnClick = true;
			this.btnStart.Image = Resources.Record32x32;
			resources.ApplyResources(this.btnStart, "btnStart");
			this.btnStart.Name = "btnStart";
			this.btnStart.Click += new EventHandler(this.btnStart_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// btnPlay
			// 
			this.btnPlay.Image = Resources.Play32x32;
			resources.ApplyResources(this.btnPlay, "btnPlay");
			this.btnPlay.Name = "btnPlay";
			this.btnPlay.Click += new EventHandler(this.btnPlay_Click);
			// 
			// btnPause
			// 
			resources.ApplyResources(this.btnPause, "btnPause");
			this.btnPause.Image = Resources.Pause32x32;
			this.btnPause.Name = "btnPause";
			this.btnPause.Click += new EventHandler(this.btnPause_Click);
			// 
			// btnFastForward
			// 
			this.btnFastForward.CheckOnClick = true;
			resources.ApplyResources(this.btnFastForward, "btnFastForward");
			this.btnFastForward.Image = Resources.FastForward32x32;
			this.btnFastForward.Name = "btnFastForward";
			this.btnFastForward.Click += new EventHandler(this.btnFastForward_Click);
			// 
			// btnStop
			// 
			resources.ApplyResources(this.btnStop, "btnStop");
			this.btnStop.Image = Resources.Stop32x32;
			this.btnStop.Name = "btnStop";
			this.btnStop.Click += new EventHandler(this.btnStop_Click);
			// 
			// printItemSelector
			// 
			resources.ApplyResources(this.printItemSelector, "printItemSelector");
			this.printItemSelector.Name = "printItemSelector";
			// 
			// DataLogging
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.toolStripContainer);
			this.Name = "DataLogging";
			this.toolStripContainer.ContentPanel.ResumeLayout(false);
			this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer.TopToolStripPanel.PerformLayout();
			this.toolStripContainer.ResumeLayout(false);
			this.toolStripContainer.PerformLayout();
			this.mainTable.ResumeLayout(false);
			this.fileLocationGroup.ResumeLayout(false);
			this.fileLocationGroup.PerformLayout();
			this.settingsTable.ResumeLayout(false);
			this.settingsTable.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
