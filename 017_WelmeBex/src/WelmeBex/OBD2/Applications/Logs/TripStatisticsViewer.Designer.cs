/*
 * Builds the trip panel: a row of time-frame and navigation buttons above Graph and Log tabs, with
 * button, grid and tab events wired to handlers.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using System.Management;

using WelmeBex;
using WelmeBex.Controls;
using WelmeBex.Interfaces;
using WelmeBex.Utilities;
using WelmeBex.Interfaces.Plotting;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabs;


using System.Reflection.Emit;

#endregion

namespace WelmeBex.OBD2.Applications.Logs
{
	public partial class TripStatisticsViewer : System.Windows.Forms.UserControl, ISupportColorThemes
	{
		/// <summary>
		/// Layout stays suspended until every control is set up. The panel starts with Week and fuel used
		/// checked and Next disabled.
		/// </summary>
		private void InitializeComponent()
		{

			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Day");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Time", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Duration");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Dur.");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Millage");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Fuel Used");
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PIDs");
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MPG");
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Date");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Day");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Time");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Duration");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Dur.");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Millage");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Fuel Used");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("PIDs");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MPG");
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.graphTabPage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gridTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.barGraph = new WelmeBex.Interfaces.Plotting.BarGraph();
			this.buttonsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.displayItemTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.fuelEconomyRadioButton = new System.Windows.Forms.RadioButton();
			this.maxRpmRadioButton = new System.Windows.Forms.RadioButton();
			this.maxSpeedRadioButton = new System.Windows.Forms.RadioButton();
			this.distanceRadioButton = new System.Windows.Forms.RadioButton();
			this.idleRadioButton = new System.Windows.Forms.RadioButton();
			this.fuelUsedRadioButton = new System.Windows.Forms.RadioButton();
			this.gridTabPage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.grid = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.dataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.timeFrameTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.yearsRadioButton = new System.Windows.Forms.RadioButton();
			this.monthsRadioButton = new System.Windows.Forms.RadioButton();
			this.weeksRadioButton = new System.Windows.Forms.RadioButton();
			this.daysRadioButton = new System.Windows.Forms.RadioButton();
			this.previousButton = new System.Windows.Forms.Button();
			this.nextButton = new System.Windows.Forms.Button();
			this.settingsButton = new System.Windows.Forms.Button();
			this.deleteButton = new System.Windows.Forms.Button();
			this.tabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.sharedControlsPage = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.graphTabPage.SuspendLayout();
			this.gridTableLayoutPanel.SuspendLayout();
			this.buttonsTableLayoutPanel.SuspendLayout();
			this.displayItemTableLayoutPanel.SuspendLayout();
			this.gridTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSource)).BeginInit();
			this.mainTableLayoutPanel.SuspendLayout();
			this.timeFrameTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// graphTabPage
			// 
			this.graphTabPage.Controls.Add(this.gridTableLayoutPanel);
			this.graphTabPage.Location = new System.Drawing.Point(-10000, -10000);
			this.graphTabPage.Name = "graphTabPage";
			this.graphTabPage.Size = new System.Drawing.Size(638, 308);
			// 
			// gridTableLayoutPanel
			// 
			this.gridTableLayoutPanel.ColumnCount = 2;
			this.gridTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.gridTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.gridTableLayoutPanel.Controls.Add(this.barGraph, 0, 0);
			this.gridTableLayoutPanel.Controls.Add(this.buttonsTableLayoutPanel, 1, 0);
			this.gridTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.gridTableLayoutPanel.Name = "gridTableLayoutPanel";
			this.gridTableLayoutPanel.RowCount = 1;
			this.gridTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.gridTableLayoutPanel.Size = new System.Drawing.Size(638, 308);
			this.gridTableLayoutPanel.TabIndex = 0;
			// 
			// barGraph
			// 
			this.barGraph.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.barGraph.Dock = System.Windows.Forms.DockStyle.Fill;
			this.barGraph.Location = new System.Drawing.Point(3, 3);
			this.barGraph.Name = "barGraph";
			this.barGraph.Size = new System.Drawing.Size(572, 302);
			this.barGraph.TabIndex = 0;
			// 
			// buttonsTableLayoutPanel
			// 
			this.buttonsTableLayoutPanel.ColumnCount = 1;
			this.buttonsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.buttonsTableLayoutPanel.Controls.Add(this.displayItemTableLayoutPanel, 0, 0);
			this.buttonsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonsTableLayoutPanel.Location = new System.Drawing.Point(578, 0);
			this.buttonsTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.buttonsTableLayoutPanel.Name = "buttonsTableLayoutPanel";
			this.buttonsTableLayoutPanel.RowCount = 2;
			this.buttonsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.buttonsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.buttonsTableLayoutPanel.Size = new System.Drawing.Size(60, 308);
			this.buttonsTableLayoutPanel.TabIndex = 3;
			// 
			// displayItemTableLayoutPanel
			// 
			this.displayItemTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.displayItemTableLayoutPanel.ColumnCount = 1;
			this.displayItemTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.displayItemTableLayoutPanel.Controls.Add(this.fuelEconomyRadioButton, 0, 5);
			this.displayItemTableLayoutPanel.Controls.Add(this.maxRpmRadioButton, 0, 4);
			this.displayItemTableLayoutPanel.Controls.Add(this.maxSpeedRadioButton, 0, 3);
			this.displayItemTableLayoutPanel.Controls.Add(this.distanceRadioButton, 0, 2);
			this.displayItemTableLayoutPanel.Controls.Add(this.idleRadioButton, 0, 1);
			this.displayItemTableLayoutPanel.Controls.Add(this.fuelUsedRadioButton, 0, 0);
			this.displayItemTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.displayItemTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
			this.displayItemTableLayoutPanel.Name = "displayItemTableLayoutPanel";
			this.displayItemTableLayoutPanel.RowCount = 6;
			this.displayItemTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
			this.displayItemTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
			this.displayItemTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
			this.displayItemTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
			this.displayItemTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
			this.displayItemTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
			this.displayItemTableLayoutPanel.Size = new System.Drawing.Size(54, 266);
			this.displayItemTableLayoutPanel.TabIndex = 2;
			// 
			// fuelEconomyRadioButton
			// 
			this.fuelEconomyRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
			this.fuelEconomyRadioButton.AutoSize = true;
			this.fuelEconomyRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fuelEconomyRadioButton.FlatAppearance.BorderSize = 0;
			this.fuelEconomyRadioButton.Location = new System.Drawing.Point(4, 224);
			this.fuelEconomyRadioButton.Name = "fuelEconomyRadioButton";
			this.fuelEconomyRadioButton.Size = new System.Drawing.Size(46, 38);
			this.fuelEconomyRadioButton.TabIndex = 6;
			this.fuelEconomyRadioButton.Text = "MPG";
			this.fuelEconomyRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.fuelEconomyRadioButton.UseVisualStyleBackColor = true;
			this.fuelEconomyRadioButton.CheckedChanged += new System.EventHandler(this.fuelEconomyRadioButton_CheckedChanged);
			// 
			// maxRpmRadioButton
			// 
			this.maxRpmRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
			this.maxRpmRadioButton.AutoSize = true;
			this.maxRpmRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.maxRpmRadioButton.FlatAppearance.BorderSize = 0;
			this.maxRpmRadioButton.Location = new System.Drawing.Point(4, 180);
			this.maxRpmRadioButton.Name = "maxRpmRadioButton";
			this.maxRpmRadioButton.Size = new System.Drawing.Size(46, 37);
			this.maxRpmRadioButton.TabIndex = 5;
			this.maxRpmRadioButton.Text = "CFM";
			this.maxRpmRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.maxRpmRadioButton.UseVisualStyleBackColor = true;
			this.maxRpmRadioButton.CheckedChanged += new System.EventHandler(this.maxRpmRadioButton_CheckedChanged);
			// 
			// maxSpeedRadioButton
			// 
			this.maxSpeedRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
			this.maxSpeedRadioButton.AutoSize = true;
			this.maxSpeedRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.maxSpeedRadioButton.FlatAppearance.BorderSize = 0;
			this.maxSpeedRadioButton.Location = new System.Drawing.Point(4, 136);
			this.maxSpeedRadioButton.Name = "maxSpeedRadioButton";
			this.maxSpeedRadioButton.Size = new System.Drawing.Size(46, 37);
			this.maxSpeedRadioButton.TabIndex = 4;
			this.maxSpeedRadioButton.Text = "Bytes";
			this.maxSpeedRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.maxSpeedRadioButton.UseVisualStyleBackColor = true;
			this.maxSpeedRadioButton.CheckedChanged += new System.EventHandler(this.maxSpeedRadioButton_CheckedChanged);
			// 
			// distanceRadioButton
			// 
			this.distanceRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
			this.distanceRadioButton.AutoSize = true;
			this.distanceRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.distanceRadioButton.FlatAppearance.BorderSize = 0;
			this.distanceRadioButton.Location = new System.Drawing.Point(4, 92);
			this.distanceRadioButton.Name = "distanceRadioButton";
			this.distanceRadioButton.Size = new System.Drawing.Size(46, 37);
			this.distanceRadioButton.TabIndex = 3;
			this.distanceRadioButton.Text = "Millage";
			this.distanceRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.distanceRadioButton.UseVisualStyleBackColor = true;
			this.distanceRadioButton.CheckedChanged += new System.EventHandler(this.distanceRadioButton_CheckedChanged);
			// 
			// idleRadioButton
			// 
			this.idleRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
			this.idleRadioButton.AutoSize = true;
			this.idleRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.idleRadioButton.FlatAppearance.BorderSize = 0;
			this.idleRadioButton.Location = new System.Drawing.Point(4, 48);
			this.idleRadioButton.Name = "idleRadioButton";
			this.idleRadioButton.Size = new System.Drawing.Size(46, 37);
			this.idleRadioButton.TabIndex = 2;
			this.idleRadioButton.Text = "Dur.";
			this.idleRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.idleRadioButton.UseVisualStyleBackColor = true;
			this.idleRadioButton.CheckedChanged += new System.EventHandler(this.idleRadioButton_CheckedChanged);
			// 
			// fuelUsedRadioButton
			// 
			this.fuelUsedRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
			this.fuelUsedRadioButton.AutoSize = true;
			this.fuelUsedRadioButton.Checked = true;
			this.fuelUsedRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fuelUsedRadioButton.FlatAppearance.BorderSize = 0;
			this.fuelUsedRadioButton.Location = new System.Drawing.Point(4, 4);
			this.fuelUsedRadioButton.Name = "fuelUsedRadioButton";
			this.fuelUsedRadioButton.Size = new System.Drawing.Size(46, 37);
			this.fuelUsedRadioButton.TabIndex = 1;
			this.fuelUsedRadioButton.TabStop = true;
			this.fuelUsedRadioButton.Text = "Log";
			this.fuelUsedRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.fuelUsedRadioButton.UseVisualStyleBackColor = true;
			this.fuelUsedRadioButton.CheckedChanged += new System.EventHandler(this.fuelUsedRadioButton_CheckedChanged);
			// 
			// gridTabPage
			// 
			this.gridTabPage.Controls.Add(this.grid);
			this.gridTabPage.Location = new System.Drawing.Point(2, 2);
			this.gridTabPage.Name = "gridTabPage";
			this.gridTabPage.Size = new System.Drawing.Size(638, 308);
			// 
			// grid
			// 
			this.grid.DataSource = this.dataSource;
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.grid.DisplayLayout.Appearance = appearance1;
			this.grid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn1.Header.VisiblePosition = 8;
			ultraGridColumn1.Width = 74;
			appearance2.TextHAlignAsString = "Left";
			ultraGridColumn2.Header.Appearance = appearance2;
			ultraGridColumn2.Header.VisiblePosition = 0;
			ultraGridColumn2.Width = 70;
			appearance3.TextHAlignAsString = "Left";
			ultraGridColumn3.Header.Appearance = appearance3;
			ultraGridColumn3.Header.VisiblePosition = 1;
			ultraGridColumn3.Width = 109;
			appearance4.TextHAlignAsString = "Right";
			ultraGridColumn4.CellAppearance = appearance4;
			appearance5.ImageHAlign = Infragistics.Win.HAlign.Right;
			appearance5.TextHAlignAsString = "Left";
			ultraGridColumn4.Header.Appearance = appearance5;
			ultraGridColumn4.Header.VisiblePosition = 2;
			ultraGridColumn4.Width = 50;
			appearance6.TextHAlignAsString = "Right";
			ultraGridColumn5.CellAppearance = appearance6;
			appearance7.TextHAlignAsString = "Left";
			ultraGridColumn5.Header.Appearance = appearance7;
			ultraGridColumn5.Header.VisiblePosition = 3;
			ultraGridColumn5.Width = 68;
			appearance8.TextHAlignAsString = "Right";
			ultraGridColumn6.CellAppearance = appearance8;
			appearance9.TextHAlignAsString = "Left";
			ultraGridColumn6.Header.Appearance = appearance9;
			ultraGridColumn6.Header.VisiblePosition = 4;
			ultraGridColumn6.Width = 62;
			appearance10.TextHAlignAsString = "Right";
			ultraGridColumn7.CellAppearance = appearance10;
			appearance11.TextHAlignAsString = "Left";
			ultraGridColumn7.Header.Appearance = appearance11;
			ultraGridColumn7.Header.VisiblePosition = 5;
			ultraGridColumn7.Width = 64;
			appearance12.TextHAlignAsString = "Right";
			ultraGridColumn8.CellAppearance = appearance12;
			appearance13.TextHAlignAsString = "Left";
			ultraGridColumn8.Header.Appearance = appearance13;
			ultraGridColumn8.Header.VisiblePosition = 6;
			ultraGridColumn8.Width = 61;
			appearance14.TextHAlignAsString = "Right";
			ultraGridColumn9.CellAppearance = appearance14;
			appearance15.TextHAlignAsString = "Left";
			ultraGridColumn9.Header.Appearance = appearance15;
			ultraGridColumn9.Header.VisiblePosition = 7;
			ultraGridColumn9.Width = 59;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9});
			this.grid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.grid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.grid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance16.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance16.BorderColor = System.Drawing.SystemColors.Window;
			this.grid.DisplayLayout.GroupByBox.Appearance = appearance16;
			appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
			this.grid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance17;
			this.grid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.grid.DisplayLayout.GroupByBox.Hidden = true;
			appearance18.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance18.BackColor2 = System.Drawing.SystemColors.Control;
			appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
			this.grid.DisplayLayout.GroupByBox.PromptAppearance = appearance18;
			this.grid.DisplayLayout.MaxColScrollRegions = 1;
			this.grid.DisplayLayout.MaxRowScrollRegions = 1;
			appearance19.BackColor = System.Drawing.SystemColors.Window;
			appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
			this.grid.DisplayLayout.Override.ActiveCellAppearance = appearance19;
			appearance20.BackColor = System.Drawing.SystemColors.Highlight;
			appearance20.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.grid.DisplayLayout.Override.ActiveRowAppearance = appearance20;
			this.grid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.grid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
			this.grid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.grid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.grid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance21.BackColor = System.Drawing.SystemColors.Window;
			this.grid.DisplayLayout.Override.CardAreaAppearance = appearance21;
			appearance22.BorderColor = System.Drawing.Color.Silver;
			appearance22.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.grid.DisplayLayout.Override.CellAppearance = appearance22;
			this.grid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.grid.DisplayLayout.Override.CellPadding = 0;
			appearance23.BackColor = System.Drawing.SystemColors.Control;
			appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance23.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance23.BorderColor = System.Drawing.SystemColors.Window;
			this.grid.DisplayLayout.Override.GroupByRowAppearance = appearance23;
			this.grid.DisplayLayout.Override.GroupByRowInitialExpansionState = Infragistics.Win.UltraWinGrid.GroupByRowInitialExpansionState.Expanded;
			appearance24.TextHAlignAsString = "Left";
			this.grid.DisplayLayout.Override.HeaderAppearance = appearance24;
			this.grid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.grid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance25.BackColor = System.Drawing.SystemColors.Window;
			appearance25.BorderColor = System.Drawing.Color.Silver;
			this.grid.DisplayLayout.Override.RowAppearance = appearance25;
			this.grid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.grid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.grid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.grid.DisplayLayout.Override.SelectTypeGroupByRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			this.grid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			appearance26.BackColor = System.Drawing.SystemColors.ControlLight;
			this.grid.DisplayLayout.Override.TemplateAddRowAppearance = appearance26;
			this.grid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.grid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.grid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grid.Location = new System.Drawing.Point(0, 0);
			this.grid.Name = "grid";
			this.grid.Size = new System.Drawing.Size(638, 308);
			this.grid.TabIndex = 0;
			this.grid.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grid_BeforeRowsDeleted);
			this.grid.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.grid_AfterSelectChange);
			// 
			// dataSource
			// 
			this.dataSource.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9});
			// 
			// mainTableLayoutPanel
			// 
			this.mainTableLayoutPanel.ColumnCount = 1;
			this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.mainTableLayoutPanel.Controls.Add(this.timeFrameTableLayoutPanel, 0, 0);
			this.mainTableLayoutPanel.Controls.Add(this.tabControl, 0, 1);
			this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
			this.mainTableLayoutPanel.RowCount = 2;
			this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
			this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.mainTableLayoutPanel.Size = new System.Drawing.Size(648, 380);
			this.mainTableLayoutPanel.TabIndex = 1;
			// 
			// timeFrameTableLayoutPanel
			// 
			this.timeFrameTableLayoutPanel.ColumnCount = 8;
			this.timeFrameTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.timeFrameTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
			this.timeFrameTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.timeFrameTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.timeFrameTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.timeFrameTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.timeFrameTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
			this.timeFrameTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.timeFrameTableLayoutPanel.Controls.Add(this.yearsRadioButton, 5, 0);
			this.timeFrameTableLayoutPanel.Controls.Add(this.monthsRadioButton, 4, 0);
			this.timeFrameTableLayoutPanel.Controls.Add(this.weeksRadioButton, 3, 0);
			this.timeFrameTableLayoutPanel.Controls.Add(this.daysRadioButton, 2, 0);
			this.timeFrameTableLayoutPanel.Controls.Add(this.previousButton, 1, 0);
			this.timeFrameTableLayoutPanel.Controls.Add(this.nextButton, 6, 0);
			this.timeFrameTableLayoutPanel.Controls.Add(this.settingsButton, 0, 0);
			this.timeFrameTableLayoutPanel.Controls.Add(this.deleteButton, 7, 0);
			this.timeFrameTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.timeFrameTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.timeFrameTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.timeFrameTableLayoutPanel.Name = "timeFrameTableLayoutPanel";
			this.timeFrameTableLayoutPanel.RowCount = 1;
			this.timeFrameTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.timeFrameTableLayoutPanel.Size = new System.Drawing.Size(648, 43);
			this.timeFrameTableLayoutPanel.TabIndex = 1;
			// 
			// yearsRadioButton
			// 
			this.yearsRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
			this.yearsRadioButton.AutoSize = true;
			this.yearsRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.yearsRadioButton.FlatAppearance.BorderSize = 0;
			this.yearsRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.yearsRadioButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.YearTimeFrame32x32;
			this.yearsRadioButton.Location = new System.Drawing.Point(377, 3);
			this.yearsRadioButton.Name = "yearsRadioButton";
			this.yearsRadioButton.Size = new System.Drawing.Size(44, 37);
			this.yearsRadioButton.TabIndex = 3;
			this.yearsRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.yearsRadioButton.UseVisualStyleBackColor = true;
			this.yearsRadioButton.CheckedChanged += new System.EventHandler(this.yearsRadioButton_CheckedChanged);
			// 
			// monthsRadioButton
			// 
			this.monthsRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
			this.monthsRadioButton.AutoSize = true;
			this.monthsRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.monthsRadioButton.FlatAppearance.BorderSize = 0;
			this.monthsRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.monthsRadioButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.MonthTimeFrame32x32;
			this.monthsRadioButton.Location = new System.Drawing.Point(327, 3);
			this.monthsRadioButton.Name = "monthsRadioButton";
			this.monthsRadioButton.Size = new System.Drawing.Size(44, 37);
			this.monthsRadioButton.TabIndex = 2;
			this.monthsRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.monthsRadioButton.UseVisualStyleBackColor = true;
			this.monthsRadioButton.CheckedChanged += new System.EventHandler(this.monthsRadioButton_CheckedChanged);
			// 
			// weeksRadioButton
			// 
			this.weeksRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
			this.weeksRadioButton.AutoSize = true;
			this.weeksRadioButton.Checked = true;
			this.weeksRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.weeksRadioButton.FlatAppearance.BorderSize = 0;
			this.weeksRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.weeksRadioButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.WeekTimeFrame32x32;
			this.weeksRadioButton.Location = new System.Drawing.Point(277, 3);
			this.weeksRadioButton.Name = "weeksRadioButton";
			this.weeksRadioButton.Size = new System.Drawing.Size(44, 37);
			this.weeksRadioButton.TabIndex = 1;
			this.weeksRadioButton.TabStop = true;
			this.weeksRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.weeksRadioButton.UseVisualStyleBackColor = true;
			this.weeksRadioButton.CheckedChanged += new System.EventHandler(this.weeksRadioButton_CheckedChanged);
			// 
			// daysRadioButton
			// 
			this.daysRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
			this.daysRadioButton.AutoSize = true;
			this.daysRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.daysRadioButton.FlatAppearance.BorderSize = 0;
			this.daysRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.daysRadioButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.DayTimeFrame32x32;
			this.daysRadioButton.Location = new System.Drawing.Point(227, 3);
			this.daysRadioButton.Name = "daysRadioButton";
			this.daysRadioButton.Size = new System.Drawing.Size(44, 37);
			this.daysRadioButton.TabIndex = 0;
			this.daysRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.daysRadioButton.UseVisualStyleBackColor = true;
			this.daysRadioButton.CheckedChanged += new System.EventHandler(this.daysRadioButton_CheckedChanged);
			// 
			// previousButton
			// 
			this.previousButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.previousButton.FlatAppearance.BorderSize = 0;
			this.previousButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.previousButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Previous32x32;
			this.previousButton.Location = new System.Drawing.Point(179, 3);
			this.previousButton.Name = "previousButton";
			this.previousButton.Size = new System.Drawing.Size(42, 37);
			this.previousButton.TabIndex = 5;
			this.previousButton.UseVisualStyleBackColor = true;
			this.previousButton.Click += new System.EventHandler(this.previousButton_Click);
			// 
			// nextButton
			// 
			this.nextButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.nextButton.Enabled = false;
			this.nextButton.FlatAppearance.BorderSize = 0;
			this.nextButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.nextButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Next32x32;
			this.nextButton.Location = new System.Drawing.Point(427, 3);
			this.nextButton.Name = "nextButton";
			this.nextButton.Size = new System.Drawing.Size(42, 37);
			this.nextButton.TabIndex = 6;
			this.nextButton.UseVisualStyleBackColor = true;
			this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
			// 
			// settingsButton
			// 
			this.settingsButton.Dock = System.Windows.Forms.DockStyle.Left;
			this.settingsButton.FlatAppearance.BorderSize = 0;
			this.settingsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.settingsButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Configuration32x32;
			this.settingsButton.Location = new System.Drawing.Point(3, 3);
			this.settingsButton.Name = "settingsButton";
			this.settingsButton.Size = new System.Drawing.Size(40, 37);
			this.settingsButton.TabIndex = 7;
			this.settingsButton.UseVisualStyleBackColor = true;
			this.settingsButton.Click += new System.EventHandler(this.settingsButton_Click);
			// 
			// deleteButton
			// 
			this.deleteButton.Dock = System.Windows.Forms.DockStyle.Right;
			this.deleteButton.FlatAppearance.BorderSize = 0;
			this.deleteButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.deleteButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Delete32x32;
			this.deleteButton.Location = new System.Drawing.Point(605, 3);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.Size = new System.Drawing.Size(40, 37);
			this.deleteButton.TabIndex = 8;
			this.deleteButton.UseVisualStyleBackColor = true;
			this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
			// 
			// tabControl
			// 
			this.tabControl.CausesValidation = false;
			this.tabControl.Controls.Add(this.sharedControlsPage);
			this.tabControl.Controls.Add(this.graphTabPage);
			this.tabControl.Controls.Add(this.gridTabPage);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(3, 46);
			this.tabControl.Name = "tabControl";
			this.tabControl.SharedControlsPage = this.sharedControlsPage;
			this.tabControl.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
			this.tabControl.Size = new System.Drawing.Size(642, 331);
			this.tabControl.TabIndex = 8;
			this.tabControl.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
			ultraTab1.Key = "Graph";
			ultraTab1.TabPage = this.graphTabPage;
			ultraTab1.Text = "Graph";
			ultraTab2.Key = "Log";
			ultraTab2.TabPage = this.gridTabPage;
			ultraTab2.Text = "Log";
			this.tabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
			this.tabControl.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2003;
			this.tabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tabControl_SelectedTabChanged);
			// 
			// sharedControlsPage
			// 
			this.sharedControlsPage.Location = new System.Drawing.Point(-10000, -10000);
			this.sharedControlsPage.Name = "sharedControlsPage";
			this.sharedControlsPage.Size = new System.Drawing.Size(638, 308);
			// 
			// TripStatisticsViewer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mainTableLayoutPanel);
			this.Name = "TripStatisticsViewer";
			this.Size = new System.Drawing.Size(648, 380);
			this.graphTabPage.ResumeLayout(false);
			this.gridTableLayoutPanel.ResumeLayout(false);
			this.buttonsTableLayoutPanel.ResumeLayout(false);
			this.displayItemTableLayoutPanel.ResumeLayout(false);
			this.displayItemTableLayoutPanel.PerformLayout();
			this.gridTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSource)).EndInit();
			this.mainTableLayoutPanel.ResumeLayout(false);
			this.timeFrameTableLayoutPanel.ResumeLayout(false);
			this.timeFrameTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
    }
}
