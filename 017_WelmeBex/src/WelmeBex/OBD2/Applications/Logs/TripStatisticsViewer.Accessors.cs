namespace WelmeBex.OBD2.Applications.Logs
{
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using WelmeBex.OBD2.Applications.Resources;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class TripStatisticsViewer : UserControl, ISupportColorThemes
    {
        internal partial class Accessors
        {
            internal static void SetBorderStyle(object target, System.Windows.Forms.BorderStyle value)
            {
                ((UserControl)target).BorderStyle = value;
            }

            internal static void SetDock(object target, DockStyle value)
            {
                ((Control)target).Dock = value;
            }

            internal static void SetLocation(object target, Point value)
            {
                ((Control)target).Location = value;
            }

            internal static void SetName(object target, string value)
            {
                ((Control)target).Name = value;
            }

            internal static void SetSize(object target, Size value)
            {
                ((Control)target).Size = value;
            }

            internal static void SetTabIndex(object target, int value)
            {
                ((Control)target).TabIndex = value;
            }

            internal static void SetColumnCount(object target, int value)
            {
                ((TableLayoutPanel)target).ColumnCount = value;
            }

            internal static TableLayoutColumnStyleCollection GetColumnStyles(object target)
            {
                return ((TableLayoutPanel)target).ColumnStyles;
            }

            internal static int AddColumnStyle(object target, System.Windows.Forms.ColumnStyle value)
            {
                return ((TableLayoutColumnStyleCollection)target).Add(value);
            }

            internal static TableLayoutControlCollection GetTableControls(object target)
            {
                return ((TableLayoutPanel)target).Controls;
            }

            internal static void AddTableControl(object target, Control value, int column, int row)
            {
                ((TableLayoutControlCollection)target).Add(value, column, row);
            }

            internal static void SetDock2(object target, DockStyle value)
            {
                ((Control)target).Dock = value;
            }

            internal static void SetLocation2(object target, Point value)
            {
                ((Control)target).Location = value;
            }

            internal static void SetMargin(object target, Padding value)
            {
                ((Control)target).Margin = value;
            }

            internal static void SetName2(object target, string value)
            {
                ((Control)target).Name = value;
            }

            internal static void SetRowCount(object target, int value)
            {
                ((TableLayoutPanel)target).RowCount = value;
            }

            internal static TableLayoutRowStyleCollection GetRowStyles(object target)
            {
                return ((TableLayoutPanel)target).RowStyles;
            }

            internal static int AddRowStyle(object target, System.Windows.Forms.RowStyle value)
            {
                return ((TableLayoutRowStyleCollection)target).Add(value);
            }

            internal static TableLayoutRowStyleCollection GetRowStyles2(object target)
            {
                return ((TableLayoutPanel)target).RowStyles;
            }

            internal static int AddRowStyle2(object target, System.Windows.Forms.RowStyle value)
            {
                return ((TableLayoutRowStyleCollection)target).Add(value);
            }

            internal static void SetSize2(object target, Size value)
            {
                ((Control)target).Size = value;
            }

            internal static void SetTabIndex2(object target, int value)
            {
                ((Control)target).TabIndex = value;
            }

            internal static void SetCellBorderStyle(object target, TableLayoutPanelCellBorderStyle value)
            {
                ((TableLayoutPanel)target).CellBorderStyle = value;
            }

            internal static void SetColumnCount2(object target, int value)
            {
                ((TableLayoutPanel)target).ColumnCount = value;
            }

            internal static TableLayoutColumnStyleCollection GetColumnStyles2(object target)
            {
                return ((TableLayoutPanel)target).ColumnStyles;
            }

            internal static int AddColumnStyle2(object target, System.Windows.Forms.ColumnStyle value)
            {
                return ((TableLayoutColumnStyleCollection)target).Add(value);
            }

            internal static TableLayoutControlCollection GetTableControls2(object target)
            {
                return ((TableLayoutPanel)target).Controls;
            }

            internal static void AddTableControl2(object target, Control value, int column, int row)
            {
                ((TableLayoutControlCollection)target).Add(value, column, row);
            }

            internal static TableLayoutControlCollection GetTableControls3(object target)
            {
                return ((TableLayoutPanel)target).Controls;
            }

            internal static void AddTableControl3(object target, Control value, int column, int row)
            {
                ((TableLayoutControlCollection)target).Add(value, column, row);
            }

            internal static TableLayoutControlCollection GetTableControls4(object target)
            {
                return ((TableLayoutPanel)target).Controls;
            }

            internal static void AddTableControl4(object target, Control value, int column, int row)
            {
                ((TableLayoutControlCollection)target).Add(value, column, row);
            }

            internal static TableLayoutControlCollection GetTableControls5(object target)
            {
                return ((TableLayoutPanel)target).Controls;
            }

            internal static void AddTableControl5(object target, Control value, int column, int row)
            {
                ((TableLayoutControlCollection)target).Add(value, column, row);
            }

            internal static TableLayoutControlCollection GetTableControls6(object target)
            {
                return ((TableLayoutPanel)target).Controls;
            }

            internal static void AddTableControl6(object target, Control value, int column, int row)
            {
                ((TableLayoutControlCollection)target).Add(value, column, row);
            }

            internal static TableLayoutControlCollection GetTableControls7(object target)
            {
                return ((TableLayoutPanel)target).Controls;
            }

            internal static void AddTableControl7(object target, Control value, int column, int row)
            {
                ((TableLayoutControlCollection)target).Add(value, column, row);
            }

            internal static void SetDock3(object target, DockStyle value)
            {
                ((Control)target).Dock = value;
            }

            internal static void SetLocation3(object target, Point value)
            {
                ((Control)target).Location = value;
            }

            internal static void SetName3(object target, string value)
            {
                ((Control)target).Name = value;
            }

            internal static void SetRowCount2(object target, int value)
            {
                ((TableLayoutPanel)target).RowCount = value;
            }

            internal static TableLayoutRowStyleCollection GetRowStyles3(object target)
            {
                return ((TableLayoutPanel)target).RowStyles;
            }

            internal static int AddRowStyle3(object target, System.Windows.Forms.RowStyle value)
            {
                return ((TableLayoutRowStyleCollection)target).Add(value);
            }

            internal static TableLayoutRowStyleCollection GetRowStyles4(object target)
            {
                return ((TableLayoutPanel)target).RowStyles;
            }

            internal static int AddRowStyle4(object target, System.Windows.Forms.RowStyle value)
            {
                return ((TableLayoutRowStyleCollection)target).Add(value);
            }

            internal static TableLayoutRowStyleCollection GetRowStyles5(object target)
            {
                return ((TableLayoutPanel)target).RowStyles;
            }

            internal static int AddRowStyle5(object target, System.Windows.Forms.RowStyle value)
            {
                return ((TableLayoutRowStyleCollection)target).Add(value);
            }

            internal static TableLayoutRowStyleCollection GetRowStyles6(object target)
            {
                return ((TableLayoutPanel)target).RowStyles;
            }

            internal static int AddRowStyle6(object target, System.Windows.Forms.RowStyle value)
            {
                return ((TableLayoutRowStyleCollection)target).Add(value);
            }

            internal static TableLayoutRowStyleCollection GetRowStyles7(object target)
            {
                return ((TableLayoutPanel)target).RowStyles;
            }

            internal static int AddRowStyle7(object target, System.Windows.Forms.RowStyle value)
            {
                return ((TableLayoutRowStyleCollection)target).Add(value);
            }

            internal static TableLayoutRowStyleCollection GetRowStyles8(object target)
            {
                return ((TableLayoutPanel)target).RowStyles;
            }

            internal static int AddRowStyle8(object target, System.Windows.Forms.RowStyle value)
            {
                return ((TableLayoutRowStyleCollection)target).Add(value);
            }

            internal static void SetSize3(object target, Size value)
            {
                ((Control)target).Size = value;
            }

            internal static void SetTabIndex3(object target, int value)
            {
                ((Control)target).TabIndex = value;
            }

            internal static void SetButtonAppearance(object target, System.Windows.Forms.Appearance value)
            {
                ((RadioButton)target).Appearance = value;
            }

            internal static void SetAutoSize(object target, bool value)
            {
                ((Control)target).AutoSize = value;
            }

            internal static void SetDock4(object target, DockStyle value)
            {
                ((Control)target).Dock = value;
            }

            internal static FlatButtonAppearance GetFlatAppearance(object target)
            {
                return ((ButtonBase)target).FlatAppearance;
            }

            internal static void SetFlatBorderSize(object target, int value)
            {
                ((FlatButtonAppearance)target).BorderSize = value;
            }

            internal static void SetLocation4(object target, Point value)
            {
                ((Control)target).Location = value;
            }

            internal static void SetName4(object target, string value)
            {
                ((Control)target).Name = value;
            }

            internal static void SetSize4(object target, Size value)
            {
                ((Control)target).Size = value;
            }

            internal static void SetTabIndex4(object target, int value)
            {
                ((Control)target).TabIndex = value;
            }

            internal static void SetText(object target, string value)
            {
                ((Control)target).Text = value;
            }

            internal static void SetTextAlign(object target, ContentAlignment value)
            {
                ((ButtonBase)target).TextAlign = value;
            }

            internal static void SetUseVisualStyleBackColor(object target, bool value)
            {
                ((ButtonBase)target).UseVisualStyleBackColor = value;
            }

            internal static void AddCheckedChanged(object target, EventHandler value)
            {
                ((RadioButton)target).CheckedChanged += value;
            }

            internal static void SetButtonAppearance2(object target, System.Windows.Forms.Appearance value)
            {
                ((RadioButton)target).Appearance = value;
            }

            internal static void SetAutoSize2(object target, bool value)
            {
                ((Control)target).AutoSize = value;
            }

            internal static void SetDock5(object target, DockStyle value)
            {
                ((Control)target).Dock = value;
            }

            internal static FlatButtonAppearance GetFlatAppearance2(object target)
            {
                return ((ButtonBase)target).FlatAppearance;
            }

            internal static void SetFlatBorderSize2(object target, int value)
            {
                ((FlatButtonAppearance)target).BorderSize = value;
            }

            internal static void SetLocation5(object target, Point value)
            {
                ((Control)target).Location = value;
            }

            internal static void SetName5(object target, string value)
            {
                ((Control)target).Name = value;
            }

            internal static void SetSize5(object target, Size value)
            {
                ((Control)target).Size = value;
            }

            internal static void SetTabIndex5(object target, int value)
            {
                ((Control)target).TabIndex = value;
            }

            internal static void SetText2(object target, string value)
            {
                ((Control)target).Text = value;
            }

            internal static void SetTextAlign2(object target, ContentAlignment value)
            {
                ((ButtonBase)target).TextAlign = value;
            }

            internal static void SetUseVisualStyleBackColor2(object target, bool value)
            {
                ((ButtonBase)target).UseVisualStyleBackColor = value;
            }

            internal static void AddCheckedChanged2(object target, EventHandler value)
            {
                ((RadioButton)target).CheckedChanged += value;
            }

            internal static void SetButtonAppearance3(object target, System.Windows.Forms.Appearance value)
            {
                ((RadioButton)target).Appearance = value;
            }

            internal static void SetAutoSize3(object target, bool value)
            {
                ((Control)target).AutoSize = value;
            }

            internal static void SetDock6(object target, DockStyle value)
            {
                ((Control)target).Dock = value;
            }

            internal static FlatButtonAppearance GetFlatAppearance3(object target)
            {
                return ((ButtonBase)target).FlatAppearance;
            }

            internal static void SetFlatBorderSize3(object target, int value)
            {
                ((FlatButtonAppearance)target).BorderSize = value;
            }

            internal static void SetLocation6(object target, Point value)
            {
                ((Control)target).Location = value;
            }

            internal static void SetName6(object target, string value)
            {
                ((Control)target).Name = value;
            }

            internal static void SetSize6(object target, Size value)
            {
                ((Control)target).Size = value;
            }

            internal static void SetTabIndex6(object target, int value)
            {
                ((Control)target).TabIndex = value;
            }

            internal static void SetText3(object target, string value)
            {
                ((Control)target).Text = value;
            }

            internal static void SetTextAlign3(object target, ContentAlignment value)
            {
                ((ButtonBase)target).TextAlign = value;
            }

            internal static void SetUseVisualStyleBackColor3(object target, bool value)
            {
                ((ButtonBase)target).UseVisualStyleBackColor = value;
            }

            internal static void AddCheckedChanged3(object target, EventHandler value)
            {
                ((RadioButton)target).CheckedChanged += value;
            }

            internal static void SetButtonAppearance4(object target, System.Windows.Forms.Appearance value)
            {
                ((RadioButton)target).Appearance = value;
            }

            internal static void SetAutoSize4(object target, bool value)
            {
                ((Control)target).AutoSize = value;
            }

            internal static void SetDock7(object target, DockStyle value)
            {
                ((Control)target).Dock = value;
            }

            internal static FlatButtonAppearance GetFlatAppearance4(object target)
            {
                return ((ButtonBase)target).FlatAppearance;
            }

            internal static void SetFlatBorderSize4(object target, int value)
            {
                ((FlatButtonAppearance)target).BorderSize = value;
            }

            internal static void SetLocation7(object target, Point value)
            {
                ((Control)target).Location = value;
            }

            internal static void SetName7(object target, string value)
            {
                ((Control)target).Name = value;
            }

            internal static void SetSize7(object target, Size value)
            {
                ((Control)target).Size = value;
            }

            internal static void SetTabIndex7(object target, int value)
            {
                ((Control)target).TabIndex = value;
            }

            internal static void SetText4(object target, string value)
            {
                ((Control)target).Text = value;
            }

            internal static void SetTextAlign4(object target, ContentAlignment value)
            {
                ((ButtonBase)target).TextAlign = value;
            }

            internal static void SetUseVisualStyleBackColor4(object target, bool value)
            {
                ((ButtonBase)target).UseVisualStyleBackColor = value;
            }

            internal static void AddCheckedChanged4(object target, EventHandler value)
            {
                ((RadioButton)target).CheckedChanged += value;
            }

            internal static void SetButtonAppearance5(object target, System.Windows.Forms.Appearance value)
            {
                ((RadioButton)target).Appearance = value;
            }

            internal static void SetAutoSize5(object target, bool value)
            {
                ((Control)target).AutoSize = value;
            }

            internal static void SetDock8(object target, DockStyle value)
            {
                ((Control)target).Dock = value;
            }

            internal static FlatButtonAppearance GetFlatAppearance5(object target)
            {
                return ((ButtonBase)target).FlatAppearance;
            }

            internal static void SetFlatBorderSize5(object target, int value)
            {
                ((FlatButtonAppearance)target).BorderSize = value;
            }

            internal static void SetLocation8(object target, Point value)
            {
                ((Control)target).Location = value;
            }

            internal static void SetName8(object target, string value)
            {
                ((Control)target).Name = value;
            }

            internal static void SetSize8(object target, Size value)
            {
                ((Control)target).Size = value;
            }

            internal static void SetTabIndex8(object target, int value)
            {
                ((Control)target).TabIndex = value;
            }

            internal static void SetText5(object target, string value)
            {
                ((Control)target).Text = value;
            }

            internal static void SetTextAlign5(object target, ContentAlignment value)
            {
                ((ButtonBase)target).TextAlign = value;
            }

            internal static void SetUseVisualStyleBackColor5(object target, bool value)
            {
                ((ButtonBase)target).UseVisualStyleBackColor = value;
            }

            internal static void AddCheckedChanged5(object target, EventHandler value)
            {
                ((RadioButton)target).CheckedChanged += value;
            }

            internal static void SetButtonAppearance6(object target, System.Windows.Forms.Appearance value)
            {
                ((RadioButton)target).Appearance = value;
            }

            internal static void SetAutoSize6(object target, bool value)
            {
                ((Control)target).AutoSize = value;
            }

            internal static void SetChecked(object target, bool value)
            {
                ((RadioButton)target).Checked = value;
            }

            internal static void SetDock9(object target, DockStyle value)
            {
                ((Control)target).Dock = value;
            }

            internal static FlatButtonAppearance GetFlatAppearance6(object target)
            {
                return ((ButtonBase)target).FlatAppearance;
            }

            internal static void SetFlatBorderSize6(object target, int value)
            {
                ((FlatButtonAppearance)target).BorderSize = value;
            }

            internal static void SetLocation9(object target, Point value)
            {
                ((Control)target).Location = value;
            }

            internal static void SetName9(object target, string value)
            {
                ((Control)target).Name = value;
            }

            internal static void SetSize9(object target, Size value)
            {
                ((Control)target).Size = value;
            }

            internal static void SetTabIndex9(object target, int value)
            {
                ((Control)target).TabIndex = value;
            }

            internal static void SetTabStop(object target, bool value)
            {
                ((RadioButton)target).TabStop = value;
            }

            internal static void SetText6(object target, string value)
            {
                ((Control)target).Text = value;
            }

            internal static void SetTextAlign6(object target, ContentAlignment value)
            {
                ((ButtonBase)target).TextAlign = value;
            }

            internal static void SetUseVisualStyleBackColor6(object target, bool value)
            {
                ((ButtonBase)target).UseVisualStyleBackColor = value;
            }

            internal static void AddCheckedChanged6(object target, EventHandler value)
            {
                ((RadioButton)target).CheckedChanged += value;
            }

            internal static Control.ControlCollection GetControls(object target)
            {
                return ((Control)target).Controls;
            }

            internal static void AddControl(object target, Control value)
            {
                ((Control.ControlCollection)target).Add(value);
            }

            internal static void SetLocation10(object target, Point value)
            {
                ((Control)target).Location = value;
            }

            internal static void SetName10(object target, string value)
            {
                ((Control)target).Name = value;
            }

            internal static void SetSize10(object target, Size value)
            {
                ((Control)target).Size = value;
            }

            internal static void SetDataSource(object target, object value)
            {
                ((UltraGridBase)target).DataSource = value;
            }

            internal static Color GetWindowColor()
            {
                return SystemColors.Window;
            }

            internal static void SetBackColor(object target, Color value)
            {
                ((AppearanceBase)target).BackColor = value;
            }

            internal static Color GetInactiveCaptionColor()
            {
                return SystemColors.InactiveCaption;
            }

            internal static void SetBorderColor(object target, Color value)
            {
                ((AppearanceBase)target).BorderColor = value;
            }

            internal static UltraGridLayout GetDisplayLayout(object target)
            {
                return ((UltraGridBase)target).DisplayLayout;
            }

            internal static void SetLayoutAppearance(object target, AppearanceBase value)
            {
                ((UltraGridLayout)target).Appearance = value;
            }

            internal static UltraGridLayout GetDisplayLayout2(object target)
            {
                return ((UltraGridBase)target).DisplayLayout;
            }

            internal static void SetAutoFitStyle(object target, AutoFitStyle value)
            {
                ((UltraGridLayout)target).AutoFitStyle = value;
            }

            internal static Infragistics.Win.UltraWinGrid.ColumnHeader GetHeader(object target)
            {
                return ((UltraGridColumn)target).Header;
            }

            internal static void SetVisiblePosition(object target, int value)
            {
                ((HeaderBase)target).VisiblePosition = value;
            }

            internal static void SetColumnWidth(object target, int value)
            {
                ((UltraGridColumn)target).Width = value;
            }

            internal static void SetTextHAlign(object target, string value)
            {
                ((AppearanceBase)target).TextHAlignAsString = value;
            }

            internal static Infragistics.Win.UltraWinGrid.ColumnHeader GetHeader2(object target)
            {
                return ((UltraGridColumn)target).Header;
            }

            internal static void SetHeaderAppearance(object target, AppearanceBase value)
            {
                ((HeaderBase)target).Appearance = value;
            }

            internal static Infragistics.Win.UltraWinGrid.ColumnHeader GetHeader3(object target)
            {
                return ((UltraGridColumn)target).Header;
            }

            internal static void SetVisiblePosition2(object target, int value)
            {
                ((HeaderBase)target).VisiblePosition = value;
            }

            internal static void SetColumnWidth2(object target, int value)
            {
                ((UltraGridColumn)target).Width = value;
            }

            internal static void SetTextHAlign2(object target, string value)
            {
                ((AppearanceBase)target).TextHAlignAsString = value;
            }

            internal static Infragistics.Win.UltraWinGrid.ColumnHeader GetHeader4(object target)
            {
                return ((UltraGridColumn)target).Header;
            }

            internal static void SetHeaderAppearance2(object target, AppearanceBase value)
            {
                ((HeaderBase)target).Appearance = value;
            }

            internal static Infragistics.Win.UltraWinGrid.ColumnHeader GetHeader5(object target)
            {
                return ((UltraGridColumn)target).Header;
            }

            internal static void SetVisiblePosition3(object target, int value)
            {
                ((HeaderBase)target).VisiblePosition = value;
            }

            internal static void SetColumnWidth3(object target, int value)
            {
                ((UltraGridColumn)target).Width = value;
            }

            internal static void SetTextHAlign3(object target, string value)
            {
                ((AppearanceBase)target).TextHAlignAsString = value;
            }

            internal static void SetCellAppearance(object target, AppearanceBase value)
            {
                ((UltraGridColumn)target).CellAppearance = value;
            }

            internal static void SetImageHAlign(object target, HAlign value)
            {
                ((AppearanceBase)target).ImageHAlign = value;
            }

            internal static void SetTextHAlign4(object target, string value)
            {
                ((AppearanceBase)target).TextHAlignAsString = value;
            }

            internal static Infragistics.Win.UltraWinGrid.ColumnHeader GetHeader6(object target)
            {
                return ((UltraGridColumn)target).Header;
            }

            internal static void SetHeaderAppearance3(object target, AppearanceBase value)
            {
                ((HeaderBase)target).Appearance = value;
            }

            internal static Infragistics.Win.UltraWinGrid.ColumnHeader GetHeader7(object target)
            {
                return ((UltraGridColumn)target).Header;
            }

            internal static void SetVisiblePosition4(object target, int value)
            {
                ((HeaderBase)target).VisiblePosition = value;
            }

            internal static void SetColumnWidth4(object target, int value)
            {
                ((UltraGridColumn)target).Width = value;
            }

            internal static void SetTextHAlign5(object target, string value)
            {
                ((AppearanceBase)target).TextHAlignAsString = value;
            }

            internal static void SetCellAppearance2(object target, AppearanceBase value)
            {
                ((UltraGridColumn)target).CellAppearance = value;
            }

            internal static void SetTextHAlign6(object target, string value)
            {
                ((AppearanceBase)target).TextHAlignAsString = value;
            }

            internal static Infragistics.Win.UltraWinGrid.ColumnHeader GetHeader8(object target)
            {
                return ((UltraGridColumn)target).Header;
            }

            internal static void SetHeaderAppearance4(object target, AppearanceBase value)
            {
                ((HeaderBase)target).Appearance = value;
            }

            internal static Infragistics.Win.UltraWinGrid.ColumnHeader GetHeader9(object target)
            {
                return ((UltraGridColumn)target).Header;
            }

            internal static void SetVisiblePosition5(object target, int value)
            {
                ((HeaderBase)target).VisiblePosition = value;
            }

            internal static void SetColumnWidth5(object target, int value)
            {
                ((UltraGridColumn)target).Width = value;
            }

            internal static void SetTextHAlign7(object target, string value)
            {
                ((AppearanceBase)target).TextHAlignAsString = value;
            }

            internal static void SetCellAppearance3(object target, AppearanceBase value)
            {
                ((UltraGridColumn)target).CellAppearance = value;
            }

            internal static void SetTextHAlign8(object target, string value)
            {
                ((AppearanceBase)target).TextHAlignAsString = value;
            }

            internal static Infragistics.Win.UltraWinGrid.ColumnHeader GetHeader10(object target)
            {
                return ((UltraGridColumn)target).Header;
            }

            internal static void SetHeaderAppearance5(object target, AppearanceBase value)
            {
                ((HeaderBase)target).Appearance = value;
            }

            internal static Infragistics.Win.UltraWinGrid.ColumnHeader GetHeader11(object target)
            {
                return ((UltraGridColumn)target).Header;
            }

            internal static void SetVisiblePosition6(object target, int value)
            {
                ((HeaderBase)target).VisiblePosition = value;
            }

            internal static void SetColumnWidth6(object target, int value)
            {
                ((UltraGridColumn)target).Width = value;
            }

            internal static void SetTextHAlign9(object target, string value)
            {
                ((AppearanceBase)target).TextHAlignAsString = value;
            }

            internal static void SetCellAppearance4(object target, AppearanceBase value)
            {
                ((UltraGridColumn)target).CellAppearance = value;
            }

            internal static void SetTextHAlign10(object target, string value)
            {
                ((AppearanceBase)target).TextHAlignAsString = value;
            }

            internal static Infragistics.Win.UltraWinGrid.ColumnHeader GetHeader12(object target)
            {
                return ((UltraGridColumn)target).Header;
            }

            internal static void SetHeaderAppearance6(object target, AppearanceBase value)
            {
                ((HeaderBase)target).Appearance = value;
            }

            internal static Infragistics.Win.UltraWinGrid.ColumnHeader GetHeader13(object target)
            {
                return ((UltraGridColumn)target).Header;
            }

            internal static void SetVisiblePosition7(object target, int value)
            {
                ((HeaderBase)target).VisiblePosition = value;
            }

            internal static void SetColumnWidth7(object target, int value)
            {
                ((UltraGridColumn)target).Width = value;
            }

            internal static void SetTextHAlign11(object target, string value)
            {
                ((AppearanceBase)target).TextHAlignAsString = value;
            }

            internal static void SetCellAppearance5(object target, AppearanceBase value)
            {
                ((UltraGridColumn)target).CellAppearance = value;
            }

            internal static void SetTextHAlign12(object target, string value)
            {
                ((AppearanceBase)target).TextHAlignAsString = value;
            }

            internal static Infragistics.Win.UltraWinGrid.ColumnHeader GetHeader14(object target)
            {
                return ((UltraGridColumn)target).Header;
            }

            internal static void SetHeaderAppearance7(object target, AppearanceBase value)
            {
                ((HeaderBase)target).Appearance = value;
            }

            internal static Infragistics.Win.UltraWinGrid.ColumnHeader GetHeader15(object target)
            {
                return ((UltraGridColumn)target).Header;
            }

            internal static void SetVisiblePosition8(object target, int value)
            {
                ((HeaderBase)target).VisiblePosition = value;
            }

            internal static void SetColumnWidth8(object target, int value)
            {
                ((UltraGridColumn)target).Width = value;
            }

            internal static void SetTextHAlign13(object target, string value)
            {
                ((AppearanceBase)target).TextHAlignAsString = value;
            }

            internal static void SetCellAppearance6(object target, AppearanceBase value)
            {
                ((UltraGridColumn)target).CellAppearance = value;
            }

            internal static void SetTextHAlign14(object target, string value)
            {
                ((AppearanceBase)target).TextHAlignAsString = value;
            }

            internal static Infragistics.Win.UltraWinGrid.ColumnHeader GetHeader16(object target)
            {
                return ((UltraGridColumn)target).Header;
            }
        }
    }
}
