namespace WelmeBex.OBD2.Applications.Logs
{
    partial class GraphConfigurationDisplay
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphConfigurationDisplay));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Item");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GraphNumber", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PlotColor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Enabled");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Item");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("GraphNumber");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("PlotColor");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Enabled");
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.itemsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.loggableItemSelector = new LoggableItemSelector();
            this.buttonsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.addButton = new System.Windows.Forms.Button();
            this.removeButton = new System.Windows.Forms.Button();
            this.editButton = new System.Windows.Forms.Button();
            this.selectedItemsGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.timeWindowLabel = new System.Windows.Forms.ToolStripLabel();
            this.timeWindowComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.configurationOpenButton = new System.Windows.Forms.ToolStripButton();
            this.configurationSaveButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.filterDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.filterOutNotSupportedPIDs = new System.Windows.Forms.ToolStripMenuItem();
            this.parentControl = new System.Windows.Forms.TabControl();
            this.itemsTabPage = new System.Windows.Forms.TabPage();
            this.settingsTabPage = new System.Windows.Forms.TabPage();
            this.settingsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.yAxisGroupBox = new System.Windows.Forms.GroupBox();
            this.yAxisFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.majorYGridLinesCheckBox = new System.Windows.Forms.CheckBox();
            this.minorYGridLinesCheckBox = new System.Windows.Forms.CheckBox();
            this.independentYAxesCheckBox = new System.Windows.Forms.CheckBox();
            this.displayYAxisLabelsCheckBox = new System.Windows.Forms.CheckBox();
            this.alignYAxesCheckBox = new System.Windows.Forms.CheckBox();
            this.displayDataValuesCheckBox = new System.Windows.Forms.CheckBox();
            this.generalGroupBox = new System.Windows.Forms.GroupBox();
            this.generalFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.displayLegendCheckBox = new System.Windows.Forms.CheckBox();
            this.displayInformationalLineCheckBox = new System.Windows.Forms.CheckBox();
            this.lineThicknessTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lineThicknessDial = new System.Windows.Forms.NumericUpDown();
            this.lineThicknessLabel = new System.Windows.Forms.Label();
            this.colorsGroupBox = new System.Windows.Forms.GroupBox();
            this.colorsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.graphColorLabel = new System.Windows.Forms.Label();
            this.backgroundColorLabel = new System.Windows.Forms.Label();
            this.legendBackColorLabel = new System.Windows.Forms.Label();
            this.axesColorLabel = new System.Windows.Forms.Label();
            this.legendForeColorLabel = new System.Windows.Forms.Label();
            this.graphColorPicker = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.bgColorPicker = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.legendForeColorPicker = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.legendBackColorPicker = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.axesColorPicker = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.xAxisGroupBox = new System.Windows.Forms.GroupBox();
            this.xAxisFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.majorXGridLinesCheckBox = new System.Windows.Forms.CheckBox();
            this.minorXGridLinesCheckBox = new System.Windows.Forms.CheckBox();
            this.autoScaleXAxisCheckBox = new System.Windows.Forms.CheckBox();
            this.displayXAxisLabelsCheckBox = new System.Windows.Forms.CheckBox();
            this.displayXAxisNumbersCheckBox = new System.Windows.Forms.CheckBox();
            this.alignXAxesCheckbox = new System.Windows.Forms.CheckBox();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.itemsTableLayoutPanel.SuspendLayout();
            this.buttonsTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectedItemsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSource)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.parentControl.SuspendLayout();
            this.itemsTabPage.SuspendLayout();
            this.settingsTabPage.SuspendLayout();
            this.settingsTableLayoutPanel.SuspendLayout();
            this.yAxisGroupBox.SuspendLayout();
            this.yAxisFlowLayoutPanel.SuspendLayout();
            this.generalGroupBox.SuspendLayout();
            this.generalFlowLayoutPanel.SuspendLayout();
            this.lineThicknessTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lineThicknessDial)).BeginInit();
            this.colorsGroupBox.SuspendLayout();
            this.colorsTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graphColorPicker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgColorPicker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.legendForeColorPicker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.legendBackColorPicker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axesColorPicker)).BeginInit();
            this.xAxisGroupBox.SuspendLayout();
            this.xAxisFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Controls.Add(this.itemsTableLayoutPanel);
            resources.ApplyResources(this.toolStripContainer.ContentPanel, "toolStripContainer.ContentPanel");
            resources.ApplyResources(this.toolStripContainer, "toolStripContainer");
            this.toolStripContainer.Name = "toolStripContainer";
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip);
            // 
            // itemsTableLayoutPanel
            // 
            resources.ApplyResources(this.itemsTableLayoutPanel, "itemsTableLayoutPanel");
            this.itemsTableLayoutPanel.Controls.Add(this.loggableItemSelector, 0, 0);
            this.itemsTableLayoutPanel.Controls.Add(this.buttonsTableLayoutPanel, 0, 1);
            this.itemsTableLayoutPanel.Controls.Add(this.selectedItemsGrid, 0, 2);
            this.itemsTableLayoutPanel.Name = "itemsTableLayoutPanel";
            // 
            // loggableItemSelector
            // 
            resources.ApplyResources(this.loggableItemSelector, "loggableItemSelector");
            this.loggableItemSelector.MultiSelect = false;
            this.loggableItemSelector.Name = "loggableItemSelector";
            this.loggableItemSelector.ShowSupportedPIDsOnly = true;
            // 
            // buttonsTableLayoutPanel
            // 
            resources.ApplyResources(this.buttonsTableLayoutPanel, "buttonsTableLayoutPanel");
            this.buttonsTableLayoutPanel.Controls.Add(this.addButton, 1, 0);
            this.buttonsTableLayoutPanel.Controls.Add(this.removeButton, 3, 0);
            this.buttonsTableLayoutPanel.Controls.Add(this.editButton, 5, 0);
            this.buttonsTableLayoutPanel.Name = "buttonsTableLayoutPanel";
            // 
            // addButton
            // 
            resources.ApplyResources(this.addButton, "addButton");
            this.addButton.Image = WelmeBex.OBD2.Applications.Properties.Resources.Add16x16;
            this.addButton.Name = "addButton";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // removeButton
            // 
            resources.ApplyResources(this.removeButton, "removeButton");
            this.removeButton.Image = WelmeBex.OBD2.Applications.Properties.Resources.Delete16x16;
            this.removeButton.Name = "removeButton";
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // editButton
            // 
            resources.ApplyResources(this.editButton, "editButton");
            this.editButton.Image = WelmeBex.OBD2.Applications.Properties.Resources.Edit16x16;
            this.editButton.Name = "editButton";
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // selectedItemsGrid
            // 
            this.selectedItemsGrid.DataSource = this.dataSource;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "FontData|";
            this.selectedItemsGrid.DisplayLayout.Appearance = appearance1;
            this.selectedItemsGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 307;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 122;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 154;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 76;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
            this.selectedItemsGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.selectedItemsGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.selectedItemsGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            this.selectedItemsGrid.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            resources.ApplyResources(appearance3, "appearance3");
            appearance3.ForceApplyResources = "FontData|";
            this.selectedItemsGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.selectedItemsGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            resources.ApplyResources(appearance4, "appearance4");
            appearance4.ForceApplyResources = "FontData|";
            this.selectedItemsGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.selectedItemsGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.selectedItemsGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
            resources.ApplyResources(appearance5, "appearance5");
            appearance5.ForceApplyResources = "FontData|";
            this.selectedItemsGrid.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(appearance6.FontData, "appearance6.FontData");
            resources.ApplyResources(appearance6, "appearance6");
            appearance6.ForceApplyResources = "FontData|";
            this.selectedItemsGrid.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.selectedItemsGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.selectedItemsGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.selectedItemsGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.selectedItemsGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.selectedItemsGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance7.FontData, "appearance7.FontData");
            resources.ApplyResources(appearance7, "appearance7");
            appearance7.ForceApplyResources = "FontData|";
            this.selectedItemsGrid.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
            resources.ApplyResources(appearance8, "appearance8");
            appearance8.ForceApplyResources = "FontData|";
            this.selectedItemsGrid.DisplayLayout.Override.CellAppearance = appearance8;
            this.selectedItemsGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.selectedItemsGrid.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance9.FontData, "appearance9.FontData");
            resources.ApplyResources(appearance9, "appearance9");
            appearance9.ForceApplyResources = "FontData|";
            this.selectedItemsGrid.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            resources.ApplyResources(appearance10, "appearance10");
            resources.ApplyResources(appearance10.FontData, "appearance10.FontData");
            appearance10.ForceApplyResources = "FontData|";
            this.selectedItemsGrid.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.selectedItemsGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.selectedItemsGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
            resources.ApplyResources(appearance11, "appearance11");
            appearance11.ForceApplyResources = "FontData|";
            this.selectedItemsGrid.DisplayLayout.Override.RowAppearance = appearance11;
            this.selectedItemsGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance12.FontData, "appearance12.FontData");
            resources.ApplyResources(appearance12, "appearance12");
            appearance12.ForceApplyResources = "FontData|";
            this.selectedItemsGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.selectedItemsGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.selectedItemsGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this.selectedItemsGrid, "selectedItemsGrid");
            this.selectedItemsGrid.Name = "selectedItemsGrid";
            this.selectedItemsGrid.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.selectedItemsGrid_Error);
            this.selectedItemsGrid.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.selectedItemsGrid_AfterSelectChange);
            // 
            // dataSource
            // 
            ultraDataColumn1.DataType = typeof(WelmeBex.Utilities.LoggableItem);
            ultraDataColumn2.DataType = typeof(uint);
            ultraDataColumn3.DataType = typeof(System.Drawing.Color);
            ultraDataColumn4.DataType = typeof(bool);
            this.dataSource.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4});
            this.dataSource.Band.Key = "Band 0";
            this.dataSource.CellDataUpdated += new Infragistics.Win.UltraWinDataSource.CellDataUpdatedEventHandler(this.dataSource_CellDataUpdated);
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.timeWindowLabel,
            this.timeWindowComboBox,
            this.toolStripSeparator1,
            this.configurationOpenButton,
            this.configurationSaveButton,
            this.toolStripSeparator2,
            this.filterDropDownButton});
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Stretch = true;
            // 
            // timeWindowLabel
            // 
            this.timeWindowLabel.Name = "timeWindowLabel";
            resources.ApplyResources(this.timeWindowLabel, "timeWindowLabel");
            // 
            // timeWindowComboBox
            // 
            this.timeWindowComboBox.Name = "timeWindowComboBox";
            resources.ApplyResources(this.timeWindowComboBox, "timeWindowComboBox");
            this.timeWindowComboBox.TextChanged += new System.EventHandler(this.comboBox_Leave);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // configurationOpenButton
            // 
            this.configurationOpenButton.Image = WelmeBex.OBD2.Applications.Properties.Resources.Import16x16;
            resources.ApplyResources(this.configurationOpenButton, "configurationOpenButton");
            this.configurationOpenButton.Name = "configurationOpenButton";
            this.configurationOpenButton.Click += new System.EventHandler(this.configurationOpenButton_Click);
            // 
            // configurationSaveButton
            // 
            this.configurationSaveButton.Image = WelmeBex.OBD2.Applications.Properties.Resources.Export16x16;
            resources.ApplyResources(this.configurationSaveButton, "configurationSaveButton");
            this.configurationSaveButton.Name = "configurationSaveButton";
            this.configurationSaveButton.Click += new System.EventHandler(this.configuraitonSaveButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // filterDropDownButton
            // 
            this.filterDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filterOutNotSupportedPIDs});
            resources.ApplyResources(this.filterDropDownButton, "filterDropDownButton");
            this.filterDropDownButton.Image = WelmeBex.OBD2.Applications.Properties.Resources.Filter16x16;
            this.filterDropDownButton.Name = "filterDropDownButton";
            // 
            // filterOutNotSupportedPIDs
            // 
            this.filterOutNotSupportedPIDs.Checked = true;
            this.filterOutNotSupportedPIDs.CheckOnClick = true;
            this.filterOutNotSupportedPIDs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.filterOutNotSupportedPIDs.Name = "filterOutNotSupportedPIDs";
            resources.ApplyResources(this.filterOutNotSupportedPIDs, "filterOutNotSupportedPIDs");
            this.filterOutNotSupportedPIDs.CheckedChanged += new System.EventHandler(this.filterOutNotSupportedPIDs_CheckedChanged);
            // 
            // parentControl
            // 
            this.parentControl.Controls.Add(this.itemsTabPage);
            this.parentControl.Controls.Add(this.settingsTabPage);
            resources.ApplyResources(this.parentControl, "parentControl");
            this.parentControl.Name = "parentControl";
            this.parentControl.SelectedIndex = 0;
            this.parentControl.SelectedIndexChanged += new System.EventHandler(this.parentControl_SelectedIndexChanged);
            // 
            // itemsTabPage
            // 
            this.itemsTabPage.Controls.Add(this.toolStripContainer);
            resources.ApplyResources(this.itemsTabPage, "itemsTabPage");
            this.itemsTabPage.Name = "itemsTabPage";
            this.itemsTabPage.UseVisualStyleBackColor = true;
            // 
            // settingsTabPage
            // 
            this.settingsTabPage.Controls.Add(this.settingsTableLayoutPanel);
            resources.ApplyResources(this.settingsTabPage, "settingsTabPage");
            this.settingsTabPage.Name = "settingsTabPage";
            this.settingsTabPage.UseVisualStyleBackColor = true;
            // 
            // settingsTableLayoutPanel
            // 
            resources.ApplyResources(this.settingsTableLayoutPanel, "settingsTableLayoutPanel");
            this.settingsTableLayoutPanel.Controls.Add(this.yAxisGroupBox, 1, 0);
            this.settingsTableLayoutPanel.Controls.Add(this.generalGroupBox, 1, 1);
            this.settingsTableLayoutPanel.Controls.Add(this.colorsGroupBox, 0, 1);
            this.settingsTableLayoutPanel.Controls.Add(this.xAxisGroupBox, 0, 0);
            this.settingsTableLayoutPanel.Name = "settingsTableLayoutPanel";
            // 
            // yAxisGroupBox
            // 
            this.yAxisGroupBox.Controls.Add(this.yAxisFlowLayoutPanel);
            resources.ApplyResources(this.yAxisGroupBox, "yAxisGroupBox");
            this.yAxisGroupBox.Name = "yAxisGroupBox";
            this.yAxisGroupBox.TabStop = false;
            // 
            // yAxisFlowLayoutPanel
            // 
            this.yAxisFlowLayoutPanel.Controls.Add(this.majorYGridLinesCheckBox);
            this.yAxisFlowLayoutPanel.Controls.Add(this.minorYGridLinesCheckBox);
            this.yAxisFlowLayoutPanel.Controls.Add(this.independentYAxesCheckBox);
            this.yAxisFlowLayoutPanel.Controls.Add(this.displayYAxisLabelsCheckBox);
            this.yAxisFlowLayoutPanel.Controls.Add(this.alignYAxesCheckBox);
            this.yAxisFlowLayoutPanel.Controls.Add(this.displayDataValuesCheckBox);
            resources.ApplyResources(this.yAxisFlowLayoutPanel, "yAxisFlowLayoutPanel");
            this.yAxisFlowLayoutPanel.Name = "yAxisFlowLayoutPanel";
            // 
            // majorYGridLinesCheckBox
            // 
            resources.ApplyResources(this.majorYGridLinesCheckBox, "majorYGridLinesCheckBox");
            this.majorYGridLinesCheckBox.Name = "majorYGridLinesCheckBox";
            this.majorYGridLinesCheckBox.UseVisualStyleBackColor = true;
            // 
            // minorYGridLinesCheckBox
            // 
            resources.ApplyResources(this.minorYGridLinesCheckBox, "minorYGridLinesCheckBox");
            this.minorYGridLinesCheckBox.Name = "minorYGridLinesCheckBox";
            this.minorYGridLinesCheckBox.UseVisualStyleBackColor = true;
            // 
            // independentYAxesCheckBox
            // 
            resources.ApplyResources(this.independentYAxesCheckBox, "independentYAxesCheckBox");
            this.independentYAxesCheckBox.Name = "independentYAxesCheckBox";
            this.independentYAxesCheckBox.UseVisualStyleBackColor = true;
            // 
            // displayYAxisLabelsCheckBox
            // 
            resources.ApplyResources(this.displayYAxisLabelsCheckBox, "displayYAxisLabelsCheckBox");
            this.displayYAxisLabelsCheckBox.Name = "displayYAxisLabelsCheckBox";
            this.displayYAxisLabelsCheckBox.UseVisualStyleBackColor = true;
            // 
            // alignYAxesCheckBox
            // 
            resources.ApplyResources(this.alignYAxesCheckBox, "alignYAxesCheckBox");
            this.alignYAxesCheckBox.Name = "alignYAxesCheckBox";
            this.alignYAxesCheckBox.UseVisualStyleBackColor = true;
            // 
            // displayDataValuesCheckBox
            // 
            resources.ApplyResources(this.displayDataValuesCheckBox, "displayDataValuesCheckBox");
            this.displayDataValuesCheckBox.Name = "displayDataValuesCheckBox";
            this.displayDataValuesCheckBox.UseVisualStyleBackColor = true;
            // 
            // generalGroupBox
            // 
            this.generalGroupBox.Controls.Add(this.generalFlowLayoutPanel);
            resources.ApplyResources(this.generalGroupBox, "generalGroupBox");
            this.generalGroupBox.Name = "generalGroupBox";
            this.generalGroupBox.TabStop = false;
            // 
            // generalFlowLayoutPanel
            // 
            this.generalFlowLayoutPanel.Controls.Add(this.displayLegendCheckBox);
            this.generalFlowLayoutPanel.Controls.Add(this.displayInformationalLineCheckBox);
            this.generalFlowLayoutPanel.Controls.Add(this.lineThicknessTableLayoutPanel);
            resources.ApplyResources(this.generalFlowLayoutPanel, "generalFlowLayoutPanel");
            this.generalFlowLayoutPanel.Name = "generalFlowLayoutPanel";
            // 
            // displayLegendCheckBox
            // 
            resources.ApplyResources(this.displayLegendCheckBox, "displayLegendCheckBox");
            this.displayLegendCheckBox.Name = "displayLegendCheckBox";
            this.displayLegendCheckBox.UseVisualStyleBackColor = true;
            // 
            // displayInformationalLineCheckBox
            // 
            resources.ApplyResources(this.displayInformationalLineCheckBox, "displayInformationalLineCheckBox");
            this.displayInformationalLineCheckBox.Name = "displayInformationalLineCheckBox";
            this.displayInformationalLineCheckBox.UseVisualStyleBackColor = true;
            // 
            // lineThicknessTableLayoutPanel
            // 
            resources.ApplyResources(this.lineThicknessTableLayoutPanel, "lineThicknessTableLayoutPanel");
            this.lineThicknessTableLayoutPanel.Controls.Add(this.lineThicknessDial, 1, 0);
            this.lineThicknessTableLayoutPanel.Controls.Add(this.lineThicknessLabel, 0, 0);
            this.lineThicknessTableLayoutPanel.Name = "lineThicknessTableLayoutPanel";
            // 
            // lineThicknessDial
            // 
            this.lineThicknessDial.DecimalPlaces = 1;
            this.lineThicknessDial.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            resources.ApplyResources(this.lineThicknessDial, "lineThicknessDial");
            this.lineThicknessDial.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.lineThicknessDial.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.lineThicknessDial.Name = "lineThicknessDial";
            this.lineThicknessDial.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // lineThicknessLabel
            // 
            resources.ApplyResources(this.lineThicknessLabel, "lineThicknessLabel");
            this.lineThicknessLabel.Name = "lineThicknessLabel";
            // 
            // colorsGroupBox
            // 
            this.colorsGroupBox.Controls.Add(this.colorsTableLayoutPanel);
            resources.ApplyResources(this.colorsGroupBox, "colorsGroupBox");
            this.colorsGroupBox.Name = "colorsGroupBox";
            this.colorsGroupBox.TabStop = false;
            // 
            // colorsTableLayoutPanel
            // 
            resources.ApplyResources(this.colorsTableLayoutPanel, "colorsTableLayoutPanel");
            this.colorsTableLayoutPanel.Controls.Add(this.graphColorLabel, 0, 0);
            this.colorsTableLayoutPanel.Controls.Add(this.backgroundColorLabel, 0, 1);
            this.colorsTableLayoutPanel.Controls.Add(this.legendBackColorLabel, 0, 3);
            this.colorsTableLayoutPanel.Controls.Add(this.axesColorLabel, 0, 4);
            this.colorsTableLayoutPanel.Controls.Add(this.legendForeColorLabel, 0, 2);
            this.colorsTableLayoutPanel.Controls.Add(this.graphColorPicker, 1, 0);
            this.colorsTableLayoutPanel.Controls.Add(this.bgColorPicker, 1, 1);
            this.colorsTableLayoutPanel.Controls.Add(this.legendForeColorPicker, 1, 2);
            this.colorsTableLayoutPanel.Controls.Add(this.legendBackColorPicker, 1, 3);
            this.colorsTableLayoutPanel.Controls.Add(this.axesColorPicker, 1, 4);
            this.colorsTableLayoutPanel.Name = "colorsTableLayoutPanel";
            // 
            // graphColorLabel
            // 
            resources.ApplyResources(this.graphColorLabel, "graphColorLabel");
            this.graphColorLabel.Name = "graphColorLabel";
            // 
            // backgroundColorLabel
            // 
            resources.ApplyResources(this.backgroundColorLabel, "backgroundColorLabel");
            this.backgroundColorLabel.Name = "backgroundColorLabel";
            // 
            // legendBackColorLabel
            // 
            resources.ApplyResources(this.legendBackColorLabel, "legendBackColorLabel");
            this.legendBackColorLabel.Name = "legendBackColorLabel";
            // 
            // axesColorLabel
            // 
            resources.ApplyResources(this.axesColorLabel, "axesColorLabel");
            this.axesColorLabel.Name = "axesColorLabel";
            // 
            // legendForeColorLabel
            // 
            resources.ApplyResources(this.legendForeColorLabel, "legendForeColorLabel");
            this.legendForeColorLabel.Name = "legendForeColorLabel";
            // 
            // graphColorPicker
            // 
            resources.ApplyResources(this.graphColorPicker, "graphColorPicker");
            this.graphColorPicker.Name = "graphColorPicker";
            // 
            // bgColorPicker
            // 
            resources.ApplyResources(this.bgColorPicker, "bgColorPicker");
            this.bgColorPicker.Name = "bgColorPicker";
            // 
            // legendForeColorPicker
            // 
            resources.ApplyResources(this.legendForeColorPicker, "legendForeColorPicker");
            this.legendForeColorPicker.Name = "legendForeColorPicker";
            // 
            // legendBackColorPicker
            // 
            resources.ApplyResources(this.legendBackColorPicker, "legendBackColorPicker");
            this.legendBackColorPicker.Name = "legendBackColorPicker";
            // 
            // axesColorPicker
            // 
            resources.ApplyResources(this.axesColorPicker, "axesColorPicker");
            this.axesColorPicker.Name = "axesColorPicker";
            // 
            // xAxisGroupBox
            // 
            this.xAxisGroupBox.Controls.Add(this.xAxisFlowLayoutPanel);
            resources.ApplyResources(this.xAxisGroupBox, "xAxisGroupBox");
            this.xAxisGroupBox.Name = "xAxisGroupBox";
            this.xAxisGroupBox.TabStop = false;
            // 
            // xAxisFlowLayoutPanel
            // 
            this.xAxisFlowLayoutPanel.Controls.Add(this.majorXGridLinesCheckBox);
            this.xAxisFlowLayoutPanel.Controls.Add(this.minorXGridLinesCheckBox);
            this.xAxisFlowLayoutPanel.Controls.Add(this.autoScaleXAxisCheckBox);
            this.xAxisFlowLayoutPanel.Controls.Add(this.displayXAxisLabelsCheckBox);
            this.xAxisFlowLayoutPanel.Controls.Add(this.displayXAxisNumbersCheckBox);
            this.xAxisFlowLayoutPanel.Controls.Add(this.alignXAxesCheckbox);
            resources.ApplyResources(this.xAxisFlowLayoutPanel, "xAxisFlowLayoutPanel");
            this.xAxisFlowLayoutPanel.Name = "xAxisFlowLayoutPanel";
            // 
            // majorXGridLinesCheckBox
            // 
            resources.ApplyResources(this.majorXGridLinesCheckBox, "majorXGridLinesCheckBox");
            this.majorXGridLinesCheckBox.Name = "majorXGridLinesCheckBox";
            this.majorXGridLinesCheckBox.UseVisualStyleBackColor = true;
            // 
            // minorXGridLinesCheckBox
            // 
            resources.ApplyResources(this.minorXGridLinesCheckBox, "minorXGridLinesCheckBox");
            this.minorXGridLinesCheckBox.Name = "minorXGridLinesCheckBox";
            this.minorXGridLinesCheckBox.UseVisualStyleBackColor = true;
            // 
            // autoScaleXAxisCheckBox
            // 
            resources.ApplyResources(this.autoScaleXAxisCheckBox, "autoScaleXAxisCheckBox");
            this.autoScaleXAxisCheckBox.Name = "autoScaleXAxisCheckBox";
            this.autoScaleXAxisCheckBox.UseVisualStyleBackColor = true;
            // 
            // displayXAxisLabelsCheckBox
            // 
            resources.ApplyResources(this.displayXAxisLabelsCheckBox, "displayXAxisLabelsCheckBox");
            this.displayXAxisLabelsCheckBox.Name = "displayXAxisLabelsCheckBox";
            this.displayXAxisLabelsCheckBox.UseVisualStyleBackColor = true;
            // 
            // displayXAxisNumbersCheckBox
            // 
            resources.ApplyResources(this.displayXAxisNumbersCheckBox, "displayXAxisNumbersCheckBox");
            this.displayXAxisNumbersCheckBox.Name = "displayXAxisNumbersCheckBox";
            this.displayXAxisNumbersCheckBox.UseVisualStyleBackColor = true;
            // 
            // alignXAxesCheckbox
            // 
            resources.ApplyResources(this.alignXAxesCheckbox, "alignXAxesCheckbox");
            this.alignXAxesCheckbox.Name = "alignXAxesCheckbox";
            this.alignXAxesCheckbox.UseVisualStyleBackColor = true;
            // 
            // GraphConfigurationDisplay
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.parentControl);
            this.Name = "GraphConfigurationDisplay";
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.itemsTableLayoutPanel.ResumeLayout(false);
            this.buttonsTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selectedItemsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSource)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.parentControl.ResumeLayout(false);
            this.itemsTabPage.ResumeLayout(false);
            this.settingsTabPage.ResumeLayout(false);
            this.settingsTableLayoutPanel.ResumeLayout(false);
            this.yAxisGroupBox.ResumeLayout(false);
            this.yAxisFlowLayoutPanel.ResumeLayout(false);
            this.yAxisFlowLayoutPanel.PerformLayout();
            this.generalGroupBox.ResumeLayout(false);
            this.generalFlowLayoutPanel.ResumeLayout(false);
            this.generalFlowLayoutPanel.PerformLayout();
            this.lineThicknessTableLayoutPanel.ResumeLayout(false);
            this.lineThicknessTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lineThicknessDial)).EndInit();
            this.colorsGroupBox.ResumeLayout(false);
            this.colorsTableLayoutPanel.ResumeLayout(false);
            this.colorsTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graphColorPicker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgColorPicker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.legendForeColorPicker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.legendBackColorPicker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axesColorPicker)).EndInit();
            this.xAxisGroupBox.ResumeLayout(false);
            this.xAxisFlowLayoutPanel.ResumeLayout(false);
            this.xAxisFlowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripContainer toolStripContainer;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripLabel timeWindowLabel;
        private System.Windows.Forms.ToolStripComboBox timeWindowComboBox;
        private System.Windows.Forms.TableLayoutPanel itemsTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel buttonsTableLayoutPanel;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button removeButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton configurationOpenButton;
        private System.Windows.Forms.ToolStripButton configurationSaveButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripDropDownButton filterDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem filterOutNotSupportedPIDs;
        private System.Windows.Forms.TabControl parentControl;
        private System.Windows.Forms.TabPage itemsTabPage;
        private System.Windows.Forms.TabPage settingsTabPage;
        private System.Windows.Forms.TableLayoutPanel settingsTableLayoutPanel;
        private System.Windows.Forms.FlowLayoutPanel generalFlowLayoutPanel;
        private System.Windows.Forms.CheckBox displayXAxisLabelsCheckBox;
        private System.Windows.Forms.CheckBox displayLegendCheckBox;
        private System.Windows.Forms.GroupBox yAxisGroupBox;
        private System.Windows.Forms.FlowLayoutPanel yAxisFlowLayoutPanel;
        private System.Windows.Forms.GroupBox generalGroupBox;
        private System.Windows.Forms.CheckBox independentYAxesCheckBox;
        private System.Windows.Forms.GroupBox colorsGroupBox;
        private System.Windows.Forms.TableLayoutPanel colorsTableLayoutPanel;
        private System.Windows.Forms.Label graphColorLabel;
        private System.Windows.Forms.Label backgroundColorLabel;
        private System.Windows.Forms.GroupBox xAxisGroupBox;
        private System.Windows.Forms.FlowLayoutPanel xAxisFlowLayoutPanel;
        private System.Windows.Forms.CheckBox majorXGridLinesCheckBox;
        private System.Windows.Forms.CheckBox minorXGridLinesCheckBox;
        private System.Windows.Forms.CheckBox majorYGridLinesCheckBox;
        private System.Windows.Forms.CheckBox minorYGridLinesCheckBox;
        private System.Windows.Forms.Label legendBackColorLabel;
        private System.Windows.Forms.Label axesColorLabel;
        private System.Windows.Forms.Label legendForeColorLabel;
        private System.Windows.Forms.CheckBox displayXAxisNumbersCheckBox;
        private System.Windows.Forms.CheckBox displayInformationalLineCheckBox;
        private System.Windows.Forms.CheckBox autoScaleXAxisCheckBox;
        private System.Windows.Forms.Label lineThicknessLabel;
        private System.Windows.Forms.TableLayoutPanel lineThicknessTableLayoutPanel;
        private System.Windows.Forms.NumericUpDown lineThicknessDial;
        private System.Windows.Forms.CheckBox alignYAxesCheckBox;
        private System.Windows.Forms.CheckBox alignXAxesCheckbox;
        private System.Windows.Forms.CheckBox displayYAxisLabelsCheckBox;
        private System.Windows.Forms.CheckBox displayDataValuesCheckBox;
        private LoggableItemSelector loggableItemSelector;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker graphColorPicker;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker bgColorPicker;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker legendForeColorPicker;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker legendBackColorPicker;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker axesColorPicker;
        private Infragistics.Win.UltraWinGrid.UltraGrid selectedItemsGrid;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource dataSource;
        private System.Windows.Forms.Button editButton;
    }
}
