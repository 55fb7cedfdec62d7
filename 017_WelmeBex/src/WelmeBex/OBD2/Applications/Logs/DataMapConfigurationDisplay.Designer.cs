namespace WelmeBex.OBD2.Applications.Logs
{
    partial class DataMapConfigurationDisplay
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataMapConfigurationDisplay));
            this.rowTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.rowPointsLabel = new System.Windows.Forms.Label();
            this.rowRangeLabel = new System.Windows.Forms.Label();
            this.rowItemLabel = new System.Windows.Forms.Label();
            this.rowRangeTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.rowMinTextBox = new System.Windows.Forms.TextBox();
            this.rowToLabel = new System.Windows.Forms.Label();
            this.rowMaxTextBox = new System.Windows.Forms.TextBox();
            this.rowItemTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.rowItemTextBox = new System.Windows.Forms.TextBox();
            this.rowItemButton = new System.Windows.Forms.Button();
            this.rowPointsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.rowPointsTextBox = new System.Windows.Forms.TextBox();
            this.rowPrecisionLabel = new System.Windows.Forms.Label();
            this.rowPrecisionTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.rowPrecisionComboBox = new System.Windows.Forms.ComboBox();
            this.axisTabControl = new System.Windows.Forms.TabControl();
            this.columnTabPage = new System.Windows.Forms.TabPage();
            this.columnTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.columnPointsLabel = new System.Windows.Forms.Label();
            this.columnRangeLabel = new System.Windows.Forms.Label();
            this.columnItemLabel = new System.Windows.Forms.Label();
            this.columnRangeTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.columnMinTextBox = new System.Windows.Forms.TextBox();
            this.columnToLabel = new System.Windows.Forms.Label();
            this.columnMaxTextBox = new System.Windows.Forms.TextBox();
            this.columnItemTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.columnItemTextBox = new System.Windows.Forms.TextBox();
            this.columnItemButton = new System.Windows.Forms.Button();
            this.columnPointsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.columnPointsTextBox = new System.Windows.Forms.TextBox();
            this.columnPrecisionLabel = new System.Windows.Forms.Label();
            this.columnPrecisionTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.columnPrecisionComboBox = new System.Windows.Forms.ComboBox();
            this.rowTabPage = new System.Windows.Forms.TabPage();
            this.cellTabPage = new System.Windows.Forms.TabPage();
            this.cellTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cellItemLabel = new System.Windows.Forms.Label();
            this.cellItemTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cellItemTextBox = new System.Windows.Forms.TextBox();
            this.cellItemButton = new System.Windows.Forms.Button();
            this.cellPrecisionLabel = new System.Windows.Forms.Label();
            this.cellPrecisionTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cellPrecisionComboBox = new System.Windows.Forms.ComboBox();
            this.statisticLabel = new System.Windows.Forms.Label();
            this.statisticTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.statisticComboBox = new System.Windows.Forms.ComboBox();
            this.colorMapTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.colorValue0Label = new System.Windows.Forms.Label();
            this.colorValue0TextBox = new System.Windows.Forms.TextBox();
            this.color0Label = new System.Windows.Forms.Label();
            this.color1Label = new System.Windows.Forms.Label();
            this.color3Label = new System.Windows.Forms.Label();
            this.colorValue1Label = new System.Windows.Forms.Label();
            this.colorValue3Label = new System.Windows.Forms.Label();
            this.colorValue1TextBox = new System.Windows.Forms.TextBox();
            this.colorValue3TextBox = new System.Windows.Forms.TextBox();
            this.color2Label = new System.Windows.Forms.Label();
            this.colorValue2Label = new System.Windows.Forms.Label();
            this.colorValue2TextBox = new System.Windows.Forms.TextBox();
            this.reverseColorsButton = new System.Windows.Forms.Button();
            this.color0Picker = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.color1Picker = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.color2Picker = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.color3Picker = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.nameTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.rowTableLayoutPanel.SuspendLayout();
            this.rowRangeTableLayoutPanel.SuspendLayout();
            this.rowItemTableLayoutPanel.SuspendLayout();
            this.rowPointsTableLayoutPanel.SuspendLayout();
            this.rowPrecisionTableLayoutPanel.SuspendLayout();
            this.axisTabControl.SuspendLayout();
            this.columnTabPage.SuspendLayout();
            this.columnTableLayoutPanel.SuspendLayout();
            this.columnRangeTableLayoutPanel.SuspendLayout();
            this.columnItemTableLayoutPanel.SuspendLayout();
            this.columnPointsTableLayoutPanel.SuspendLayout();
            this.columnPrecisionTableLayoutPanel.SuspendLayout();
            this.rowTabPage.SuspendLayout();
            this.cellTabPage.SuspendLayout();
            this.cellTableLayoutPanel.SuspendLayout();
            this.cellItemTableLayoutPanel.SuspendLayout();
            this.cellPrecisionTableLayoutPanel.SuspendLayout();
            this.statisticTableLayoutPanel.SuspendLayout();
            this.colorMapTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.color0Picker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.color1Picker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.color2Picker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.color3Picker)).BeginInit();
            this.mainTableLayoutPanel.SuspendLayout();
            this.nameTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // rowTableLayoutPanel
            // 
            resources.ApplyResources(this.rowTableLayoutPanel, "rowTableLayoutPanel");
            this.rowTableLayoutPanel.Controls.Add(this.rowPointsLabel, 0, 4);
            this.rowTableLayoutPanel.Controls.Add(this.rowRangeLabel, 0, 2);
            this.rowTableLayoutPanel.Controls.Add(this.rowItemLabel, 0, 0);
            this.rowTableLayoutPanel.Controls.Add(this.rowRangeTableLayoutPanel, 1, 2);
            this.rowTableLayoutPanel.Controls.Add(this.rowItemTableLayoutPanel, 1, 0);
            this.rowTableLayoutPanel.Controls.Add(this.rowPointsTableLayoutPanel, 1, 4);
            this.rowTableLayoutPanel.Controls.Add(this.rowPrecisionLabel, 0, 6);
            this.rowTableLayoutPanel.Controls.Add(this.rowPrecisionTableLayoutPanel, 1, 6);
            this.rowTableLayoutPanel.Name = "rowTableLayoutPanel";
            // 
            // rowPointsLabel
            // 
            resources.ApplyResources(this.rowPointsLabel, "rowPointsLabel");
            this.rowPointsLabel.Name = "rowPointsLabel";
            // 
            // rowRangeLabel
            // 
            resources.ApplyResources(this.rowRangeLabel, "rowRangeLabel");
            this.rowRangeLabel.Name = "rowRangeLabel";
            // 
            // rowItemLabel
            // 
            resources.ApplyResources(this.rowItemLabel, "rowItemLabel");
            this.rowItemLabel.Name = "rowItemLabel";
            // 
            // rowRangeTableLayoutPanel
            // 
            resources.ApplyResources(this.rowRangeTableLayoutPanel, "rowRangeTableLayoutPanel");
            this.rowRangeTableLayoutPanel.Controls.Add(this.rowMinTextBox, 0, 0);
            this.rowRangeTableLayoutPanel.Controls.Add(this.rowToLabel, 1, 0);
            this.rowRangeTableLayoutPanel.Controls.Add(this.rowMaxTextBox, 2, 0);
            this.rowRangeTableLayoutPanel.Name = "rowRangeTableLayoutPanel";
            // 
            // rowMinTextBox
            // 
            resources.ApplyResources(this.rowMinTextBox, "rowMinTextBox");
            this.rowMinTextBox.Name = "rowMinTextBox";
            this.rowMinTextBox.TextChanged += new System.EventHandler(this.rowMinTextBox_TextChanged);
            // 
            // rowToLabel
            // 
            resources.ApplyResources(this.rowToLabel, "rowToLabel");
            this.rowToLabel.Name = "rowToLabel";
            // 
            // rowMaxTextBox
            // 
            resources.ApplyResources(this.rowMaxTextBox, "rowMaxTextBox");
            this.rowMaxTextBox.Name = "rowMaxTextBox";
            this.rowMaxTextBox.TextChanged += new System.EventHandler(this.rowMaxTextBox_TextChanged);
            // 
            // rowItemTableLayoutPanel
            // 
            resources.ApplyResources(this.rowItemTableLayoutPanel, "rowItemTableLayoutPanel");
            this.rowItemTableLayoutPanel.Controls.Add(this.rowItemTextBox, 0, 0);
            this.rowItemTableLayoutPanel.Controls.Add(this.rowItemButton, 1, 0);
            this.rowItemTableLayoutPanel.Name = "rowItemTableLayoutPanel";
            // 
            // rowItemTextBox
            // 
            this.rowItemTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.rowItemTextBox, "rowItemTextBox");
            this.rowItemTextBox.Name = "rowItemTextBox";
            this.rowItemTextBox.ReadOnly = true;
            // 
            // rowItemButton
            // 
            this.rowItemButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Find16x16;
            resources.ApplyResources(this.rowItemButton, "rowItemButton");
            this.rowItemButton.Name = "rowItemButton";
            this.rowItemButton.UseVisualStyleBackColor = true;
            this.rowItemButton.Click += new System.EventHandler(this.rowItemButton_Click);
            // 
            // rowPointsTableLayoutPanel
            // 
            resources.ApplyResources(this.rowPointsTableLayoutPanel, "rowPointsTableLayoutPanel");
            this.rowPointsTableLayoutPanel.Controls.Add(this.rowPointsTextBox, 0, 0);
            this.rowPointsTableLayoutPanel.Name = "rowPointsTableLayoutPanel";
            // 
            // rowPointsTextBox
            // 
            resources.ApplyResources(this.rowPointsTextBox, "rowPointsTextBox");
            this.rowPointsTextBox.Name = "rowPointsTextBox";
            this.rowPointsTextBox.TextChanged += new System.EventHandler(this.rowPointsTextBox_TextChanged);
            // 
            // rowPrecisionLabel
            // 
            resources.ApplyResources(this.rowPrecisionLabel, "rowPrecisionLabel");
            this.rowPrecisionLabel.Name = "rowPrecisionLabel";
            // 
            // rowPrecisionTableLayoutPanel
            // 
            resources.ApplyResources(this.rowPrecisionTableLayoutPanel, "rowPrecisionTableLayoutPanel");
            this.rowPrecisionTableLayoutPanel.Controls.Add(this.rowPrecisionComboBox, 0, 0);
            this.rowPrecisionTableLayoutPanel.Name = "rowPrecisionTableLayoutPanel";
            // 
            // rowPrecisionComboBox
            // 
            resources.ApplyResources(this.rowPrecisionComboBox, "rowPrecisionComboBox");
            this.rowPrecisionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rowPrecisionComboBox.FormattingEnabled = true;
            this.rowPrecisionComboBox.Items.AddRange(new object[] {
            resources.GetString("rowPrecisionComboBox.Items"),
            resources.GetString("rowPrecisionComboBox.Items1"),
            resources.GetString("rowPrecisionComboBox.Items2"),
            resources.GetString("rowPrecisionComboBox.Items3"),
            resources.GetString("rowPrecisionComboBox.Items4")});
            this.rowPrecisionComboBox.Name = "rowPrecisionComboBox";
            // 
            // axisTabControl
            // 
            this.axisTabControl.Controls.Add(this.columnTabPage);
            this.axisTabControl.Controls.Add(this.rowTabPage);
            this.axisTabControl.Controls.Add(this.cellTabPage);
            resources.ApplyResources(this.axisTabControl, "axisTabControl");
            this.axisTabControl.Name = "axisTabControl";
            this.axisTabControl.SelectedIndex = 0;
            // 
            // columnTabPage
            // 
            this.columnTabPage.Controls.Add(this.columnTableLayoutPanel);
            resources.ApplyResources(this.columnTabPage, "columnTabPage");
            this.columnTabPage.Name = "columnTabPage";
            this.columnTabPage.UseVisualStyleBackColor = true;
            // 
            // columnTableLayoutPanel
            // 
            resources.ApplyResources(this.columnTableLayoutPanel, "columnTableLayoutPanel");
            this.columnTableLayoutPanel.Controls.Add(this.columnPointsLabel, 0, 4);
            this.columnTableLayoutPanel.Controls.Add(this.columnRangeLabel, 0, 2);
            this.columnTableLayoutPanel.Controls.Add(this.columnItemLabel, 0, 0);
            this.columnTableLayoutPanel.Controls.Add(this.columnRangeTableLayoutPanel, 1, 2);
            this.columnTableLayoutPanel.Controls.Add(this.columnItemTableLayoutPanel, 1, 0);
            this.columnTableLayoutPanel.Controls.Add(this.columnPointsTableLayoutPanel, 1, 4);
            this.columnTableLayoutPanel.Controls.Add(this.columnPrecisionLabel, 0, 6);
            this.columnTableLayoutPanel.Controls.Add(this.columnPrecisionTableLayoutPanel, 1, 6);
            this.columnTableLayoutPanel.Name = "columnTableLayoutPanel";
            // 
            // columnPointsLabel
            // 
            resources.ApplyResources(this.columnPointsLabel, "columnPointsLabel");
            this.columnPointsLabel.Name = "columnPointsLabel";
            // 
            // columnRangeLabel
            // 
            resources.ApplyResources(this.columnRangeLabel, "columnRangeLabel");
            this.columnRangeLabel.Name = "columnRangeLabel";
            // 
            // columnItemLabel
            // 
            resources.ApplyResources(this.columnItemLabel, "columnItemLabel");
            this.columnItemLabel.Name = "columnItemLabel";
            // 
            // columnRangeTableLayoutPanel
            // 
            resources.ApplyResources(this.columnRangeTableLayoutPanel, "columnRangeTableLayoutPanel");
            this.columnRangeTableLayoutPanel.Controls.Add(this.columnMinTextBox, 0, 0);
            this.columnRangeTableLayoutPanel.Controls.Add(this.columnToLabel, 1, 0);
            this.columnRangeTableLayoutPanel.Controls.Add(this.columnMaxTextBox, 2, 0);
            this.columnRangeTableLayoutPanel.Name = "columnRangeTableLayoutPanel";
            // 
            // columnMinTextBox
            // 
            resources.ApplyResources(this.columnMinTextBox, "columnMinTextBox");
            this.columnMinTextBox.Name = "columnMinTextBox";
            this.columnMinTextBox.TextChanged += new System.EventHandler(this.columnMinTextBox_TextChanged);
            // 
            // columnToLabel
            // 
            resources.ApplyResources(this.columnToLabel, "columnToLabel");
            this.columnToLabel.Name = "columnToLabel";
            // 
            // columnMaxTextBox
            // 
            resources.ApplyResources(this.columnMaxTextBox, "columnMaxTextBox");
            this.columnMaxTextBox.Name = "columnMaxTextBox";
            this.columnMaxTextBox.TextChanged += new System.EventHandler(this.columnMaxTextBox_TextChanged);
            // 
            // columnItemTableLayoutPanel
            // 
            resources.ApplyResources(this.columnItemTableLayoutPanel, "columnItemTableLayoutPanel");
            this.columnItemTableLayoutPanel.Controls.Add(this.columnItemTextBox, 0, 0);
            this.columnItemTableLayoutPanel.Controls.Add(this.columnItemButton, 1, 0);
            this.columnItemTableLayoutPanel.Name = "columnItemTableLayoutPanel";
            // 
            // columnItemTextBox
            // 
            this.columnItemTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.columnItemTextBox, "columnItemTextBox");
            this.columnItemTextBox.Name = "columnItemTextBox";
            this.columnItemTextBox.ReadOnly = true;
            // 
            // columnItemButton
            // 
            this.columnItemButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Find16x16;
            resources.ApplyResources(this.columnItemButton, "columnItemButton");
            this.columnItemButton.Name = "columnItemButton";
            this.columnItemButton.UseVisualStyleBackColor = true;
            this.columnItemButton.Click += new System.EventHandler(this.columnItemButton_Click);
            // 
            // columnPointsTableLayoutPanel
            // 
            resources.ApplyResources(this.columnPointsTableLayoutPanel, "columnPointsTableLayoutPanel");
            this.columnPointsTableLayoutPanel.Controls.Add(this.columnPointsTextBox, 0, 0);
            this.columnPointsTableLayoutPanel.Name = "columnPointsTableLayoutPanel";
            // 
            // columnPointsTextBox
            // 
            resources.ApplyResources(this.columnPointsTextBox, "columnPointsTextBox");
            this.columnPointsTextBox.Name = "columnPointsTextBox";
            this.columnPointsTextBox.TextChanged += new System.EventHandler(this.columnPointsTextBox_TextChanged);
            // 
            // columnPrecisionLabel
            // 
            resources.ApplyResources(this.columnPrecisionLabel, "columnPrecisionLabel");
            this.columnPrecisionLabel.Name = "columnPrecisionLabel";
            // 
            // columnPrecisionTableLayoutPanel
            // 
            resources.ApplyResources(this.columnPrecisionTableLayoutPanel, "columnPrecisionTableLayoutPanel");
            this.columnPrecisionTableLayoutPanel.Controls.Add(this.columnPrecisionComboBox, 0, 0);
            this.columnPrecisionTableLayoutPanel.Name = "columnPrecisionTableLayoutPanel";
            // 
            // columnPrecisionComboBox
            // 
            resources.ApplyResources(this.columnPrecisionComboBox, "columnPrecisionComboBox");
            this.columnPrecisionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.columnPrecisionComboBox.FormattingEnabled = true;
            this.columnPrecisionComboBox.Items.AddRange(new object[] {
            resources.GetString("columnPrecisionComboBox.Items"),
            resources.GetString("columnPrecisionComboBox.Items1"),
            resources.GetString("columnPrecisionComboBox.Items2"),
            resources.GetString("columnPrecisionComboBox.Items3"),
            resources.GetString("columnPrecisionComboBox.Items4")});
            this.columnPrecisionComboBox.Name = "columnPrecisionComboBox";
            // 
            // rowTabPage
            // 
            this.rowTabPage.Controls.Add(this.rowTableLayoutPanel);
            resources.ApplyResources(this.rowTabPage, "rowTabPage");
            this.rowTabPage.Name = "rowTabPage";
            this.rowTabPage.UseVisualStyleBackColor = true;
            // 
            // cellTabPage
            // 
            this.cellTabPage.Controls.Add(this.cellTableLayoutPanel);
            resources.ApplyResources(this.cellTabPage, "cellTabPage");
            this.cellTabPage.Name = "cellTabPage";
            this.cellTabPage.UseVisualStyleBackColor = true;
            // 
            // cellTableLayoutPanel
            // 
            resources.ApplyResources(this.cellTableLayoutPanel, "cellTableLayoutPanel");
            this.cellTableLayoutPanel.Controls.Add(this.cellItemLabel, 0, 0);
            this.cellTableLayoutPanel.Controls.Add(this.cellItemTableLayoutPanel, 1, 0);
            this.cellTableLayoutPanel.Controls.Add(this.cellPrecisionLabel, 0, 2);
            this.cellTableLayoutPanel.Controls.Add(this.cellPrecisionTableLayoutPanel, 1, 2);
            this.cellTableLayoutPanel.Controls.Add(this.statisticLabel, 0, 4);
            this.cellTableLayoutPanel.Controls.Add(this.statisticTableLayoutPanel, 1, 4);
            this.cellTableLayoutPanel.Controls.Add(this.colorMapTableLayoutPanel, 0, 6);
            this.cellTableLayoutPanel.Name = "cellTableLayoutPanel";
            // 
            // cellItemLabel
            // 
            resources.ApplyResources(this.cellItemLabel, "cellItemLabel");
            this.cellItemLabel.Name = "cellItemLabel";
            // 
            // cellItemTableLayoutPanel
            // 
            resources.ApplyResources(this.cellItemTableLayoutPanel, "cellItemTableLayoutPanel");
            this.cellItemTableLayoutPanel.Controls.Add(this.cellItemTextBox, 0, 0);
            this.cellItemTableLayoutPanel.Controls.Add(this.cellItemButton, 1, 0);
            this.cellItemTableLayoutPanel.Name = "cellItemTableLayoutPanel";
            // 
            // cellItemTextBox
            // 
            this.cellItemTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.cellItemTextBox, "cellItemTextBox");
            this.cellItemTextBox.Name = "cellItemTextBox";
            this.cellItemTextBox.ReadOnly = true;
            // 
            // cellItemButton
            // 
            this.cellItemButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Find16x16;
            resources.ApplyResources(this.cellItemButton, "cellItemButton");
            this.cellItemButton.Name = "cellItemButton";
            this.cellItemButton.UseVisualStyleBackColor = true;
            this.cellItemButton.Click += new System.EventHandler(this.cellItemButton_Click);
            // 
            // cellPrecisionLabel
            // 
            resources.ApplyResources(this.cellPrecisionLabel, "cellPrecisionLabel");
            this.cellPrecisionLabel.Name = "cellPrecisionLabel";
            // 
            // cellPrecisionTableLayoutPanel
            // 
            resources.ApplyResources(this.cellPrecisionTableLayoutPanel, "cellPrecisionTableLayoutPanel");
            this.cellPrecisionTableLayoutPanel.Controls.Add(this.cellPrecisionComboBox, 0, 0);
            this.cellPrecisionTableLayoutPanel.Name = "cellPrecisionTableLayoutPanel";
            // 
            // cellPrecisionComboBox
            // 
            resources.ApplyResources(this.cellPrecisionComboBox, "cellPrecisionComboBox");
            this.cellPrecisionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cellPrecisionComboBox.FormattingEnabled = true;
            this.cellPrecisionComboBox.Items.AddRange(new object[] {
            resources.GetString("cellPrecisionComboBox.Items"),
            resources.GetString("cellPrecisionComboBox.Items1"),
            resources.GetString("cellPrecisionComboBox.Items2"),
            resources.GetString("cellPrecisionComboBox.Items3"),
            resources.GetString("cellPrecisionComboBox.Items4")});
            this.cellPrecisionComboBox.Name = "cellPrecisionComboBox";
            // 
            // statisticLabel
            // 
            resources.ApplyResources(this.statisticLabel, "statisticLabel");
            this.statisticLabel.Name = "statisticLabel";
            // 
            // statisticTableLayoutPanel
            // 
            resources.ApplyResources(this.statisticTableLayoutPanel, "statisticTableLayoutPanel");
            this.statisticTableLayoutPanel.Controls.Add(this.statisticComboBox, 0, 0);
            this.statisticTableLayoutPanel.Name = "statisticTableLayoutPanel";
            // 
            // statisticComboBox
            // 
            this.statisticComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.statisticComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.statisticComboBox, "statisticComboBox");
            this.statisticComboBox.Name = "statisticComboBox";
            // 
            // colorMapTableLayoutPanel
            // 
            resources.ApplyResources(this.colorMapTableLayoutPanel, "colorMapTableLayoutPanel");
            this.cellTableLayoutPanel.SetColumnSpan(this.colorMapTableLayoutPanel, 2);
            this.colorMapTableLayoutPanel.Controls.Add(this.colorValue0Label, 0, 0);
            this.colorMapTableLayoutPanel.Controls.Add(this.colorValue0TextBox, 1, 0);
            this.colorMapTableLayoutPanel.Controls.Add(this.color0Label, 3, 0);
            this.colorMapTableLayoutPanel.Controls.Add(this.color1Label, 3, 1);
            this.colorMapTableLayoutPanel.Controls.Add(this.color3Label, 3, 3);
            this.colorMapTableLayoutPanel.Controls.Add(this.colorValue1Label, 0, 1);
            this.colorMapTableLayoutPanel.Controls.Add(this.colorValue3Label, 0, 3);
            this.colorMapTableLayoutPanel.Controls.Add(this.colorValue1TextBox, 1, 1);
            this.colorMapTableLayoutPanel.Controls.Add(this.colorValue3TextBox, 1, 3);
            this.colorMapTableLayoutPanel.Controls.Add(this.color2Label, 3, 2);
            this.colorMapTableLayoutPanel.Controls.Add(this.colorValue2Label, 0, 2);
            this.colorMapTableLayoutPanel.Controls.Add(this.colorValue2TextBox, 1, 2);
            this.colorMapTableLayoutPanel.Controls.Add(this.reverseColorsButton, 4, 4);
            this.colorMapTableLayoutPanel.Controls.Add(this.color0Picker, 4, 0);
            this.colorMapTableLayoutPanel.Controls.Add(this.color1Picker, 4, 1);
            this.colorMapTableLayoutPanel.Controls.Add(this.color2Picker, 4, 2);
            this.colorMapTableLayoutPanel.Controls.Add(this.color3Picker, 4, 3);
            this.colorMapTableLayoutPanel.Name = "colorMapTableLayoutPanel";
            // 
            // colorValue0Label
            // 
            resources.ApplyResources(this.colorValue0Label, "colorValue0Label");
            this.colorValue0Label.Name = "colorValue0Label";
            // 
            // colorValue0TextBox
            // 
            resources.ApplyResources(this.colorValue0TextBox, "colorValue0TextBox");
            this.colorValue0TextBox.Name = "colorValue0TextBox";
            this.colorValue0TextBox.TextChanged += new System.EventHandler(this.colorValue0TextBox_TextChanged);
            // 
            // color0Label
            // 
            resources.ApplyResources(this.color0Label, "color0Label");
            this.color0Label.Name = "color0Label";
            // 
            // color1Label
            // 
            resources.ApplyResources(this.color1Label, "color1Label");
            this.color1Label.Name = "color1Label";
            // 
            // color3Label
            // 
            resources.ApplyResources(this.color3Label, "color3Label");
            this.color3Label.Name = "color3Label";
            // 
            // colorValue1Label
            // 
            resources.ApplyResources(this.colorValue1Label, "colorValue1Label");
            this.colorValue1Label.Name = "colorValue1Label";
            // 
            // colorValue3Label
            // 
            resources.ApplyResources(this.colorValue3Label, "colorValue3Label");
            this.colorValue3Label.Name = "colorValue3Label";
            // 
            // colorValue1TextBox
            // 
            resources.ApplyResources(this.colorValue1TextBox, "colorValue1TextBox");
            this.colorValue1TextBox.Name = "colorValue1TextBox";
            this.colorValue1TextBox.TextChanged += new System.EventHandler(this.colorValue1TextBox_TextChanged);
            // 
            // colorValue3TextBox
            // 
            resources.ApplyResources(this.colorValue3TextBox, "colorValue3TextBox");
            this.colorValue3TextBox.Name = "colorValue3TextBox";
            this.colorValue3TextBox.TextChanged += new System.EventHandler(this.colorValue3TextBox_TextChanged);
            // 
            // color2Label
            // 
            resources.ApplyResources(this.color2Label, "color2Label");
            this.color2Label.Name = "color2Label";
            // 
            // colorValue2Label
            // 
            resources.ApplyResources(this.colorValue2Label, "colorValue2Label");
            this.colorValue2Label.Name = "colorValue2Label";
            // 
            // colorValue2TextBox
            // 
            resources.ApplyResources(this.colorValue2TextBox, "colorValue2TextBox");
            this.colorValue2TextBox.Name = "colorValue2TextBox";
            this.colorValue2TextBox.TextChanged += new System.EventHandler(this.colorValue2TextBox_TextChanged);
            // 
            // reverseColorsButton
            // 
            resources.ApplyResources(this.reverseColorsButton, "reverseColorsButton");
            this.reverseColorsButton.Name = "reverseColorsButton";
            this.reverseColorsButton.UseVisualStyleBackColor = true;
            this.reverseColorsButton.Click += new System.EventHandler(this.reverseColorsButton_Click);
            // 
            // color0Picker
            // 
            resources.ApplyResources(this.color0Picker, "color0Picker");
            this.color0Picker.Name = "color0Picker";
            // 
            // color1Picker
            // 
            resources.ApplyResources(this.color1Picker, "color1Picker");
            this.color1Picker.Name = "color1Picker";
            // 
            // color2Picker
            // 
            resources.ApplyResources(this.color2Picker, "color2Picker");
            this.color2Picker.Name = "color2Picker";
            // 
            // color3Picker
            // 
            resources.ApplyResources(this.color3Picker, "color3Picker");
            this.color3Picker.Name = "color3Picker";
            // 
            // mainTableLayoutPanel
            // 
            resources.ApplyResources(this.mainTableLayoutPanel, "mainTableLayoutPanel");
            this.mainTableLayoutPanel.Controls.Add(this.axisTabControl, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.nameTableLayoutPanel, 0, 0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            // 
            // nameTableLayoutPanel
            // 
            resources.ApplyResources(this.nameTableLayoutPanel, "nameTableLayoutPanel");
            this.nameTableLayoutPanel.Controls.Add(this.nameLabel, 0, 0);
            this.nameTableLayoutPanel.Controls.Add(this.nameTextBox, 1, 0);
            this.nameTableLayoutPanel.Name = "nameTableLayoutPanel";
            // 
            // nameLabel
            // 
            resources.ApplyResources(this.nameLabel, "nameLabel");
            this.nameLabel.Name = "nameLabel";
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Name = "nameTextBox";
            // 
            // DataMapConfigurationDisplay
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "DataMapConfigurationDisplay";
            this.rowTableLayoutPanel.ResumeLayout(false);
            this.rowTableLayoutPanel.PerformLayout();
            this.rowRangeTableLayoutPanel.ResumeLayout(false);
            this.rowRangeTableLayoutPanel.PerformLayout();
            this.rowItemTableLayoutPanel.ResumeLayout(false);
            this.rowItemTableLayoutPanel.PerformLayout();
            this.rowPointsTableLayoutPanel.ResumeLayout(false);
            this.rowPointsTableLayoutPanel.PerformLayout();
            this.rowPrecisionTableLayoutPanel.ResumeLayout(false);
            this.axisTabControl.ResumeLayout(false);
            this.columnTabPage.ResumeLayout(false);
            this.columnTableLayoutPanel.ResumeLayout(false);
            this.columnTableLayoutPanel.PerformLayout();
            this.columnRangeTableLayoutPanel.ResumeLayout(false);
            this.columnRangeTableLayoutPanel.PerformLayout();
            this.columnItemTableLayoutPanel.ResumeLayout(false);
            this.columnItemTableLayoutPanel.PerformLayout();
            this.columnPointsTableLayoutPanel.ResumeLayout(false);
            this.columnPointsTableLayoutPanel.PerformLayout();
            this.columnPrecisionTableLayoutPanel.ResumeLayout(false);
            this.rowTabPage.ResumeLayout(false);
            this.cellTabPage.ResumeLayout(false);
            this.cellTableLayoutPanel.ResumeLayout(false);
            this.cellTableLayoutPanel.PerformLayout();
            this.cellItemTableLayoutPanel.ResumeLayout(false);
            this.cellItemTableLayoutPanel.PerformLayout();
            this.cellPrecisionTableLayoutPanel.ResumeLayout(false);
            this.statisticTableLayoutPanel.ResumeLayout(false);
            this.colorMapTableLayoutPanel.ResumeLayout(false);
            this.colorMapTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.color0Picker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.color1Picker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.color2Picker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.color3Picker)).EndInit();
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.nameTableLayoutPanel.ResumeLayout(false);
            this.nameTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel rowTableLayoutPanel;
        private System.Windows.Forms.Label rowItemLabel;
        private System.Windows.Forms.TextBox rowItemTextBox;
        private System.Windows.Forms.Button rowItemButton;
        private System.Windows.Forms.TableLayoutPanel rowRangeTableLayoutPanel;
        private System.Windows.Forms.Label rowRangeLabel;
        private System.Windows.Forms.TextBox rowMinTextBox;
        private System.Windows.Forms.Label rowToLabel;
        private System.Windows.Forms.TextBox rowMaxTextBox;
        private System.Windows.Forms.TextBox rowPointsTextBox;
        private System.Windows.Forms.Label rowPointsLabel;
        private System.Windows.Forms.TabControl axisTabControl;
        private System.Windows.Forms.TabPage columnTabPage;
        private System.Windows.Forms.TabPage rowTabPage;
        private System.Windows.Forms.TableLayoutPanel rowItemTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel rowPointsTableLayoutPanel;
        private System.Windows.Forms.Label rowPrecisionLabel;
        private System.Windows.Forms.TableLayoutPanel rowPrecisionTableLayoutPanel;
        private System.Windows.Forms.ComboBox rowPrecisionComboBox;
        private System.Windows.Forms.TableLayoutPanel columnTableLayoutPanel;
        private System.Windows.Forms.Label columnPointsLabel;
        private System.Windows.Forms.Label columnRangeLabel;
        private System.Windows.Forms.Label columnItemLabel;
        private System.Windows.Forms.TableLayoutPanel columnRangeTableLayoutPanel;
        private System.Windows.Forms.TextBox columnMinTextBox;
        private System.Windows.Forms.Label columnToLabel;
        private System.Windows.Forms.TextBox columnMaxTextBox;
        private System.Windows.Forms.TableLayoutPanel columnItemTableLayoutPanel;
        private System.Windows.Forms.TextBox columnItemTextBox;
        private System.Windows.Forms.Button columnItemButton;
        private System.Windows.Forms.TableLayoutPanel columnPointsTableLayoutPanel;
        private System.Windows.Forms.TextBox columnPointsTextBox;
        private System.Windows.Forms.Label columnPrecisionLabel;
        private System.Windows.Forms.TableLayoutPanel columnPrecisionTableLayoutPanel;
        private System.Windows.Forms.ComboBox columnPrecisionComboBox;
        private System.Windows.Forms.TabPage cellTabPage;
        private System.Windows.Forms.TableLayoutPanel cellTableLayoutPanel;
        private System.Windows.Forms.Label cellItemLabel;
        private System.Windows.Forms.TableLayoutPanel cellItemTableLayoutPanel;
        private System.Windows.Forms.TextBox cellItemTextBox;
        private System.Windows.Forms.Button cellItemButton;
        private System.Windows.Forms.Label cellPrecisionLabel;
        private System.Windows.Forms.TableLayoutPanel cellPrecisionTableLayoutPanel;
        private System.Windows.Forms.ComboBox cellPrecisionComboBox;
        private System.Windows.Forms.Label statisticLabel;
        private System.Windows.Forms.TableLayoutPanel statisticTableLayoutPanel;
        private System.Windows.Forms.ComboBox statisticComboBox;
        private System.Windows.Forms.TableLayoutPanel colorMapTableLayoutPanel;
        private System.Windows.Forms.Label colorValue0Label;
        private System.Windows.Forms.TextBox colorValue0TextBox;
        private System.Windows.Forms.Label color0Label;
        private System.Windows.Forms.Label color1Label;
        private System.Windows.Forms.Label color3Label;
        private System.Windows.Forms.Label colorValue1Label;
        private System.Windows.Forms.Label colorValue3Label;
        private System.Windows.Forms.TextBox colorValue1TextBox;
        private System.Windows.Forms.TextBox colorValue3TextBox;
        private System.Windows.Forms.Label color2Label;
        private System.Windows.Forms.Label colorValue2Label;
        private System.Windows.Forms.TextBox colorValue2TextBox;
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel nameTableLayoutPanel;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Button reverseColorsButton;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker color0Picker;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker color1Picker;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker color2Picker;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker color3Picker;
    }
}
