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
		/// Layout stays suspended until every control is set up. The panel starts with Week and Log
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
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
			this.graphTripStats = new WelmeBex.Interfaces.Plotting.BarGraph();
			this.tableLayoutMetricButtons = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanelStatsButtons = new System.Windows.Forms.TableLayoutPanel();
			this.radioMPG = new System.Windows.Forms.RadioButton();
			this.radioCFM = new System.Windows.Forms.RadioButton();
			this.radioBytes = new System.Windows.Forms.RadioButton();
			this.radioMillage = new System.Windows.Forms.RadioButton();
			this.radioDur = new System.Windows.Forms.RadioButton();
			this.radioLog = new System.Windows.Forms.RadioButton();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gridTripLog = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.tableLayoutPanelTrip = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanelSizeButtons = new System.Windows.Forms.TableLayoutPanel();
			this.buttonYear = new System.Windows.Forms.RadioButton();
			this.buttonMonth = new System.Windows.Forms.RadioButton();
			this.buttonWeek = new System.Windows.Forms.RadioButton();
			this.buttonDay = new System.Windows.Forms.RadioButton();
			this.buttonPrevious = new System.Windows.Forms.Button();
			this.buttonNext = new System.Windows.Forms.Button();
			this.buttonReset = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl2.SuspendLayout();
			this.tableLayoutPanelMain.SuspendLayout();
			this.tableLayoutMetricButtons.SuspendLayout();
			this.tableLayoutPanelStatsButtons.SuspendLayout();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridTripLog)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
			this.tableLayoutPanelTrip.SuspendLayout();
			this.tableLayoutPanelSizeButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
			this.ultraTabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.tableLayoutPanelMain);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(638, 308);
			// 
			// tableLayoutPanelMain
			// 
			this.tableLayoutPanelMain.ColumnCount = 2;
			this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.tableLayoutPanelMain.Controls.Add(this.graphTripStats, 0, 0);
			this.tableLayoutPanelMain.Controls.Add(this.tableLayoutMetricButtons, 1, 0);
			this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
			this.tableLayoutPanelMain.RowCount = 1;
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelMain.Size = new System.Drawing.Size(638, 308);
			this.tableLayoutPanelMain.TabIndex = 0;
			// 
			// graphTripStats
			// 
			this.graphTripStats.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.graphTripStats.Dock = System.Windows.Forms.DockStyle.Fill;
			this.graphTripStats.Location = new System.Drawing.Point(3, 3);
			this.graphTripStats.Name = "graphTripStats";
			this.graphTripStats.Size = new System.Drawing.Size(572, 302);
			this.graphTripStats.TabIndex = 0;
			// 
			// tableLayoutMetricButtons
			// 
			this.tableLayoutMetricButtons.ColumnCount = 1;
			this.tableLayoutMetricButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutMetricButtons.Controls.Add(this.tableLayoutPanelStatsButtons, 0, 0);
			this.tableLayoutMetricButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutMetricButtons.Location = new System.Drawing.Point(578, 0);
			this.tableLayoutMetricButtons.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutMetricButtons.Name = "tableLayoutMetricButtons";
			this.tableLayoutMetricButtons.RowCount = 2;
			this.tableLayoutMetricButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutMetricButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutMetricButtons.Size = new System.Drawing.Size(60, 308);
			this.tableLayoutMetricButtons.TabIndex = 3;
			// 
			// tableLayoutPanelStatsButtons
			// 
			this.tableLayoutPanelStatsButtons.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.tableLayoutPanelStatsButtons.ColumnCount = 1;
			this.tableLayoutPanelStatsButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelStatsButtons.Controls.Add(this.radioMPG, 0, 5);
			this.tableLayoutPanelStatsButtons.Controls.Add(this.radioCFM, 0, 4);
			this.tableLayoutPanelStatsButtons.Controls.Add(this.radioBytes, 0, 3);
			this.tableLayoutPanelStatsButtons.Controls.Add(this.radioMillage, 0, 2);
			this.tableLayoutPanelStatsButtons.Controls.Add(this.radioDur, 0, 1);
			this.tableLayoutPanelStatsButtons.Controls.Add(this.radioLog, 0, 0);
			this.tableLayoutPanelStatsButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelStatsButtons.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanelStatsButtons.Name = "tableLayoutPanelStatsButtons";
			this.tableLayoutPanelStatsButtons.RowCount = 6;
			this.tableLayoutPanelStatsButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
			this.tableLayoutPanelStatsButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
			this.tableLayoutPanelStatsButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
			this.tableLayoutPanelStatsButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
			this.tableLayoutPanelStatsButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
			this.tableLayoutPanelStatsButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
			this.tableLayoutPanelStatsButtons.Size = new System.Drawing.Size(54, 266);
			this.tableLayoutPanelStatsButtons.TabIndex = 2;
			// 
			// radioMPG
			// 
			this.radioMPG.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioMPG.AutoSize = true;
			this.radioMPG.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radioMPG.FlatAppearance.BorderSize = 0;
			this.radioMPG.Location = new System.Drawing.Point(4, 224);
			this.radioMPG.Name = "radioMPG";
			this.radioMPG.Size = new System.Drawing.Size(46, 38);
			this.radioMPG.TabIndex = 6;
			this.radioMPG.Text = "MPG";
			this.radioMPG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioMPG.UseVisualStyleBackColor = true;
			this.radioMPG.Click += new System.EventHandler(this.radioMPG_Click);
			// 
			// radioCFM
			// 
			this.radioCFM.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioCFM.AutoSize = true;
			this.radioCFM.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radioCFM.FlatAppearance.BorderSize = 0;
			this.radioCFM.Location = new System.Drawing.Point(4, 180);
			this.radioCFM.Name = "radioCFM";
			this.radioCFM.Size = new System.Drawing.Size(46, 37);
			this.radioCFM.TabIndex = 5;
			this.radioCFM.Text = "CFM";
			this.radioCFM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioCFM.UseVisualStyleBackColor = true;
			this.radioCFM.Click += new System.EventHandler(this.radioCFM_Click);
			// 
			// radioBytes
			// 
			this.radioBytes.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioBytes.AutoSize = true;
			this.radioBytes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radioBytes.FlatAppearance.BorderSize = 0;
			this.radioBytes.Location = new System.Drawing.Point(4, 136);
			this.radioBytes.Name = "radioBytes";
			this.radioBytes.Size = new System.Drawing.Size(46, 37);
			this.radioBytes.TabIndex = 4;
			this.radioBytes.Text = "Bytes";
			this.radioBytes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioBytes.UseVisualStyleBackColor = true;
			this.radioBytes.Click += new System.EventHandler(this.radioBytes_Click);
			// 
			// radioMillage
			// 
			this.radioMillage.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioMillage.AutoSize = true;
			this.radioMillage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radioMillage.FlatAppearance.BorderSize = 0;
			this.radioMillage.Location = new System.Drawing.Point(4, 92);
			this.radioMillage.Name = "radioMillage";
			this.radioMillage.Size = new System.Drawing.Size(46, 37);
			this.radioMillage.TabIndex = 3;
			this.radioMillage.Text = "Millage";
			this.radioMillage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioMillage.UseVisualStyleBackColor = true;
			this.radioMillage.Click += new System.EventHandler(this.radioMillage_Click);
			// 
			// radioDur
			// 
			this.radioDur.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioDur.AutoSize = true;
			this.radioDur.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radioDur.FlatAppearance.BorderSize = 0;
			this.radioDur.Location = new System.Drawing.Point(4, 48);
			this.radioDur.Name = "radioDur";
			this.radioDur.Size = new System.Drawing.Size(46, 37);
			this.radioDur.TabIndex = 2;
			this.radioDur.Text = "Dur.";
			this.radioDur.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioDur.UseVisualStyleBackColor = true;
			this.radioDur.Click += new System.EventHandler(this.radioDur_Click);
			// 
			// radioLog
			// 
			this.radioLog.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioLog.AutoSize = true;
			this.radioLog.Checked = true;
			this.radioLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radioLog.FlatAppearance.BorderSize = 0;
			this.radioLog.Location = new System.Drawing.Point(4, 4);
			this.radioLog.Name = "radioLog";
			this.radioLog.Size = new System.Drawing.Size(46, 37);
			this.radioLog.TabIndex = 1;
			this.radioLog.TabStop = true;
			this.radioLog.Text = "Log";
			this.radioLog.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioLog.UseVisualStyleBackColor = true;
			this.radioLog.Click += new System.EventHandler(this.radioLog_Click);
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.gridTripLog);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(2, 2);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(638, 308);
			// 
			// gridTripLog
			// 
			this.gridTripLog.DataSource = this.ultraDataSource1;
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.gridTripLog.DisplayLayout.Appearance = appearance1;
			this.gridTripLog.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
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
			this.gridTripLog.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.gridTripLog.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridTripLog.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance16.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance16.BorderColor = System.Drawing.SystemColors.Window;
			this.gridTripLog.DisplayLayout.GroupByBox.Appearance = appearance16;
			appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridTripLog.DisplayLayout.GroupByBox.BandLabelAppearance = appearance17;
			this.gridTripLog.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridTripLog.DisplayLayout.GroupByBox.Hidden = true;
			appearance18.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance18.BackColor2 = System.Drawing.SystemColors.Control;
			appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridTripLog.DisplayLayout.GroupByBox.PromptAppearance = appearance18;
			this.gridTripLog.DisplayLayout.MaxColScrollRegions = 1;
			this.gridTripLog.DisplayLayout.MaxRowScrollRegions = 1;
			appearance19.BackColor = System.Drawing.SystemColors.Window;
			appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gridTripLog.DisplayLayout.Override.ActiveCellAppearance = appearance19;
			appearance20.BackColor = System.Drawing.SystemColors.Highlight;
			appearance20.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.gridTripLog.DisplayLayout.Override.ActiveRowAppearance = appearance20;
			this.gridTripLog.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.gridTripLog.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
			this.gridTripLog.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.gridTripLog.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridTripLog.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance21.BackColor = System.Drawing.SystemColors.Window;
			this.gridTripLog.DisplayLayout.Override.CardAreaAppearance = appearance21;
			appearance22.BorderColor = System.Drawing.Color.Silver;
			appearance22.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.gridTripLog.DisplayLayout.Override.CellAppearance = appearance22;
			this.gridTripLog.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.gridTripLog.DisplayLayout.Override.CellPadding = 0;
			appearance23.BackColor = System.Drawing.SystemColors.Control;
			appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance23.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance23.BorderColor = System.Drawing.SystemColors.Window;
			this.gridTripLog.DisplayLayout.Override.GroupByRowAppearance = appearance23;
			this.gridTripLog.DisplayLayout.Override.GroupByRowInitialExpansionState = Infragistics.Win.UltraWinGrid.GroupByRowInitialExpansionState.Expanded;
			appearance24.TextHAlignAsString = "Left";
			this.gridTripLog.DisplayLayout.Override.HeaderAppearance = appearance24;
			this.gridTripLog.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.gridTripLog.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance25.BackColor = System.Drawing.SystemColors.Window;
			appearance25.BorderColor = System.Drawing.Color.Silver;
			this.gridTripLog.DisplayLayout.Override.RowAppearance = appearance25;
			this.gridTripLog.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.gridTripLog.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.gridTripLog.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.gridTripLog.DisplayLayout.Override.SelectTypeGroupByRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			this.gridTripLog.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			appearance26.BackColor = System.Drawing.SystemColors.ControlLight;
			this.gridTripLog.DisplayLayout.Override.TemplateAddRowAppearance = appearance26;
			this.gridTripLog.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.gridTripLog.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.gridTripLog.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.gridTripLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridTripLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gridTripLog.Location = new System.Drawing.Point(0, 0);
			this.gridTripLog.Name = "gridTripLog";
			this.gridTripLog.Size = new System.Drawing.Size(638, 308);
			this.gridTripLog.TabIndex = 0;
			this.gridTripLog.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.OnGridTripBeforeRowsDeleted);
			this.gridTripLog.DoubleClick += new System.EventHandler(this.OnGridTripDoubleClick);
			this.gridTripLog.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.OnGridTripAfterSelectChange);
			// 
			// ultraDataSource1
			// 
			this.ultraDataSource1.Band.Columns.AddRange(new object[] {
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
			// tableLayoutPanelTrip
			// 
			this.tableLayoutPanelTrip.ColumnCount = 1;
			this.tableLayoutPanelTrip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelTrip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanelTrip.Controls.Add(this.tableLayoutPanelSizeButtons, 0, 0);
			this.tableLayoutPanelTrip.Controls.Add(this.ultraTabControl1, 0, 1);
			this.tableLayoutPanelTrip.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelTrip.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelTrip.Name = "tableLayoutPanelTrip";
			this.tableLayoutPanelTrip.RowCount = 2;
			this.tableLayoutPanelTrip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
			this.tableLayoutPanelTrip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelTrip.Size = new System.Drawing.Size(648, 380);
			this.tableLayoutPanelTrip.TabIndex = 1;
			// 
			// tableLayoutPanelSizeButtons
			// 
			this.tableLayoutPanelSizeButtons.ColumnCount = 8;
			this.tableLayoutPanelSizeButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelSizeButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
			this.tableLayoutPanelSizeButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanelSizeButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanelSizeButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanelSizeButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanelSizeButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
			this.tableLayoutPanelSizeButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelSizeButtons.Controls.Add(this.buttonYear, 5, 0);
			this.tableLayoutPanelSizeButtons.Controls.Add(this.buttonMonth, 4, 0);
			this.tableLayoutPanelSizeButtons.Controls.Add(this.buttonWeek, 3, 0);
			this.tableLayoutPanelSizeButtons.Controls.Add(this.buttonDay, 2, 0);
			this.tableLayoutPanelSizeButtons.Controls.Add(this.buttonPrevious, 1, 0);
			this.tableLayoutPanelSizeButtons.Controls.Add(this.buttonNext, 6, 0);
			this.tableLayoutPanelSizeButtons.Controls.Add(this.buttonReset, 0, 0);
			this.tableLayoutPanelSizeButtons.Controls.Add(this.buttonDelete, 7, 0);
			this.tableLayoutPanelSizeButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelSizeButtons.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelSizeButtons.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanelSizeButtons.Name = "tableLayoutPanelSizeButtons";
			this.tableLayoutPanelSizeButtons.RowCount = 1;
			this.tableLayoutPanelSizeButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelSizeButtons.Size = new System.Drawing.Size(648, 43);
			this.tableLayoutPanelSizeButtons.TabIndex = 1;
			// 
			// buttonYear
			// 
			this.buttonYear.Appearance = System.Windows.Forms.Appearance.Button;
			this.buttonYear.AutoSize = true;
			this.buttonYear.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonYear.FlatAppearance.BorderSize = 0;
			this.buttonYear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonYear.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.YearTimeFrame32x32;
			this.buttonYear.Location = new System.Drawing.Point(377, 3);
			this.buttonYear.Name = "buttonYear";
			this.buttonYear.Size = new System.Drawing.Size(44, 37);
			this.buttonYear.TabIndex = 3;
			this.buttonYear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.buttonYear.UseVisualStyleBackColor = true;
			this.buttonYear.Click += new System.EventHandler(this.onYear_Click);
			// 
			// buttonMonth
			// 
			this.buttonMonth.Appearance = System.Windows.Forms.Appearance.Button;
			this.buttonMonth.AutoSize = true;
			this.buttonMonth.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonMonth.FlatAppearance.BorderSize = 0;
			this.buttonMonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonMonth.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.MonthTimeFrame32x32;
			this.buttonMonth.Location = new System.Drawing.Point(327, 3);
			this.buttonMonth.Name = "buttonMonth";
			this.buttonMonth.Size = new System.Drawing.Size(44, 37);
			this.buttonMonth.TabIndex = 2;
			this.buttonMonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.buttonMonth.UseVisualStyleBackColor = true;
			this.buttonMonth.Click += new System.EventHandler(this.onMonth_Click);
			// 
			// buttonWeek
			// 
			this.buttonWeek.Appearance = System.Windows.Forms.Appearance.Button;
			this.buttonWeek.AutoSize = true;
			this.buttonWeek.Checked = true;
			this.buttonWeek.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonWeek.FlatAppearance.BorderSize = 0;
			this.buttonWeek.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonWeek.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.WeekTimeFrame32x32;
			this.buttonWeek.Location = new System.Drawing.Point(277, 3);
			this.buttonWeek.Name = "buttonWeek";
			this.buttonWeek.Size = new System.Drawing.Size(44, 37);
			this.buttonWeek.TabIndex = 1;
			this.buttonWeek.TabStop = true;
			this.buttonWeek.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.buttonWeek.UseVisualStyleBackColor = true;
			this.buttonWeek.Click += new System.EventHandler(this.onWeek_Click);
			// 
			// buttonDay
			// 
			this.buttonDay.Appearance = System.Windows.Forms.Appearance.Button;
			this.buttonDay.AutoSize = true;
			this.buttonDay.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonDay.FlatAppearance.BorderSize = 0;
			this.buttonDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonDay.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.DayTimeFrame32x32;
			this.buttonDay.Location = new System.Drawing.Point(227, 3);
			this.buttonDay.Name = "buttonDay";
			this.buttonDay.Size = new System.Drawing.Size(44, 37);
			this.buttonDay.TabIndex = 0;
			this.buttonDay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.buttonDay.UseVisualStyleBackColor = true;
			this.buttonDay.Click += new System.EventHandler(this.onDay_Click);
			// 
			// buttonPrevious
			// 
			this.buttonPrevious.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonPrevious.FlatAppearance.BorderSize = 0;
			this.buttonPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonPrevious.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Previous32x32;
			this.buttonPrevious.Location = new System.Drawing.Point(179, 3);
			this.buttonPrevious.Name = "buttonPrevious";
			this.buttonPrevious.Size = new System.Drawing.Size(42, 37);
			this.buttonPrevious.TabIndex = 5;
			this.buttonPrevious.UseVisualStyleBackColor = true;
			this.buttonPrevious.Click += new System.EventHandler(this.onPrevious_Click);
			// 
			// buttonNext
			// 
			this.buttonNext.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonNext.Enabled = false;
			this.buttonNext.FlatAppearance.BorderSize = 0;
			this.buttonNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonNext.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Next32x32;
			this.buttonNext.Location = new System.Drawing.Point(427, 3);
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.Size = new System.Drawing.Size(42, 37);
			this.buttonNext.TabIndex = 6;
			this.buttonNext.UseVisualStyleBackColor = true;
			this.buttonNext.Click += new System.EventHandler(this.onNext_Click);
			// 
			// buttonReset
			// 
			this.buttonReset.Dock = System.Windows.Forms.DockStyle.Left;
			this.buttonReset.FlatAppearance.BorderSize = 0;
			this.buttonReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonReset.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Configuration32x32;
			this.buttonReset.Location = new System.Drawing.Point(3, 3);
			this.buttonReset.Name = "buttonReset";
			this.buttonReset.Size = new System.Drawing.Size(40, 37);
			this.buttonReset.TabIndex = 7;
			this.buttonReset.UseVisualStyleBackColor = true;
			this.buttonReset.Click += new System.EventHandler(this.onReset_Click);
			// 
			// buttonDelete
			// 
			this.buttonDelete.Dock = System.Windows.Forms.DockStyle.Right;
			this.buttonDelete.FlatAppearance.BorderSize = 0;
			this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonDelete.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Delete32x32;
			this.buttonDelete.Location = new System.Drawing.Point(605, 3);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(40, 37);
			this.buttonDelete.TabIndex = 8;
			this.buttonDelete.UseVisualStyleBackColor = true;
			this.buttonDelete.Click += new System.EventHandler(this.onDelete_Click);
			// 
			// ultraTabControl1
			// 
			this.ultraTabControl1.CausesValidation = false;
			this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
			this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraTabControl1.Location = new System.Drawing.Point(3, 46);
			this.ultraTabControl1.Name = "ultraTabControl1";
			this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControl1.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTabControl1.Size = new System.Drawing.Size(642, 331);
			this.ultraTabControl1.TabIndex = 8;
			this.ultraTabControl1.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
			ultraTab1.Key = "Graph";
			ultraTab1.TabPage = this.ultraTabPageControl2;
			ultraTab1.Text = "Graph";
			ultraTab2.Key = "Log";
			ultraTab2.TabPage = this.ultraTabPageControl3;
			ultraTab2.Text = "Log";
			this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
			this.ultraTabControl1.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2003;
			this.ultraTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.SwitchedViews);
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(638, 308);
			// 
			// TripStatisticsViewer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanelTrip);
			this.Name = "TripStatisticsViewer";
			this.Size = new System.Drawing.Size(648, 380);
			this.ultraTabPageControl2.ResumeLayout(false);
			this.tableLayoutPanelMain.ResumeLayout(false);
			this.tableLayoutMetricButtons.ResumeLayout(false);
			this.tableLayoutPanelStatsButtons.ResumeLayout(false);
			this.tableLayoutPanelStatsButtons.PerformLayout();
			this.ultraTabPageControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridTripLog)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
			this.tableLayoutPanelTrip.ResumeLayout(false);
			this.tableLayoutPanelSizeButtons.ResumeLayout(false);
			this.tableLayoutPanelSizeButtons.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
    }
}
