/*
 * Casts loosely typed object arguments to grid, data-source and table-layout types and applies one
 * property, event subscription or collection addition per call, so the control's setup code
 * configures the statistics grid, its data columns and its layout panels in single steps. A
 * typical path reads the layout or its override from the grid, fills an appearance with colours
 * from the colour getters, then assigns it with the matching Set helper. The helpers hold no
 * state, and every effect lands on the objects passed in. A wrong runtime type throws
 * InvalidCastException, and a null argument throws NullReferenceException.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using WelmeBex.Interfaces;
using WelmeBex.Utilities;
using WelmeBex.Applications.Interface;

namespace WelmeBex.OBD2.Applications.Logs
{
	public partial class TripStatisticsViewer: System.Windows.Forms.UserControl, ISupportColorThemes
	{
		internal partial class DesignerHelper
		{
			#region Grid Columns

			/// <summary>
			/// The header argument only has to derive from HeaderBase, so both column headers and
			/// band headers pass the cast.
			/// </summary>
			internal static void SetHeaderAppearance(object header, AppearanceBase appearance)
			{
				((HeaderBase)header).Appearance = appearance;
			}

			/// <summary>
			/// Returns the column's own Header object, which can then be passed as the header
			/// argument to SetHeaderAppearance and SetHeaderVisiblePosition.
			/// </summary>
			internal static Infragistics.Win.UltraWinGrid.ColumnHeader GetColumnHeader(object column)
			{
				return ((UltraGridColumn)column).Header;
			}

			/// <summary>
			/// VisiblePosition orders headers left to right by ascending value. For example,
			/// columns given 0, 1 and 2 show in that order whatever order they were added to the
			/// band in.
			/// </summary>
			internal static void SetHeaderVisiblePosition(object header, int position)
			{
				((HeaderBase)header).VisiblePosition = position;
			}

			/// <summary>
			/// Width is in pixels and sets the column's width in the grid.
			/// </summary>
			internal static void SetColumnWidth(object column, int width)
			{
				((UltraGridColumn)column).Width = width;
			}

			/// <summary>
			/// Returns the live columns collection of the band, which is the collection
			/// AddBandColumns fills.
			/// </summary>
			internal static ColumnsCollection GetBandColumns(object band)
			{
				return ((UltraGridBand)band).Columns;
			}

			/// <summary>
			/// Adds the items in array order to the collection returned by GetBandColumns.
			/// </summary>
			internal static void AddBandColumns(object columns, object[] items)
			{
				((ColumnsCollection)columns).AddRange(items);
			}

			/// <summary>
			/// Reads the grid's DisplayLayout. Every GetLayoutFor helper below reads this same
			/// property, so settings made through any of them act on one layout.
			/// </summary>
			internal static UltraGridLayout GetLayoutForBands(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			/// <summary>
			/// Takes the layout that GetLayoutForBands returns. The serializer collects the band
			/// definitions the layout carries.
			/// </summary>
			internal static BandsSerializer GetBandsSerializer(object layout)
			{
				return ((UltraGridLayout)layout).BandsSerializer;
			}

			/// <summary>
			/// Returns the index at which the band was added, following the usual collection Add
			/// convention.
			/// </summary>
			internal static int AddSerializedBand(object serializer, object band)
			{
				return ((BandsSerializer)serializer).Add(band);
			}

			#endregion

			#region Grid Layout

			internal static UltraGridLayout GetLayoutForBorderStyle(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			/// <summary>
			/// Sets the border drawn around the whole grid area, not around cells or rows. Those
			/// borders are set on the override by SetBorderStyleCell and SetBorderStyleRow.
			/// </summary>
			internal static void SetLayoutBorderStyle(object layout, UIElementBorderStyle style)
			{
				((UltraGridLayout)layout).BorderStyle = style;
			}

			internal static UltraGridLayout GetLayoutForCaption(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			/// <summary>
			/// DefaultableBoolean has a Default member as well as True and False. Default defers to
			/// the grid's own setting instead of forcing the caption on or off.
			/// </summary>
			internal static void SetCaptionVisible(object layout, DefaultableBoolean visible)
			{
				((UltraGridLayout)layout).CaptionVisible = visible;
			}

			/// <summary>
			/// System colours follow the Windows palette, so the group-by box tracks the user's
			/// desktop scheme. This getter and GetGroupByBoxBackColor2 give the two ends of one
			/// gradient.
			/// </summary>
			internal static Color GetGroupByBoxBackColor()
			{
				return SystemColors.ActiveBorder;
			}

			internal static void SetGroupByBoxBackColor(object appearance, Color color)
			{
				((AppearanceBase)appearance).BackColor = color;
			}

			internal static Color GetGroupByBoxBackColor2()
			{
				return SystemColors.ControlDark;
			}

			internal static void SetGroupByBoxBackColor2(object appearance, Color color)
			{
				((AppearanceBase)appearance).BackColor2 = color;
			}

			/// <summary>
			/// The two back colours only blend when the gradient style is not None. With no
			/// gradient, only BackColor is drawn.
			/// </summary>
			internal static void SetGroupByBoxGradientStyle(object appearance, GradientStyle style)
			{
				((AppearanceBase)appearance).BackGradientStyle = style;
			}

			internal static Color GetGroupByBoxBorderColor()
			{
				return SystemColors.Window;
			}

			/// <summary>
			/// Sets only the border's colour. Whether a border is drawn at all is decided by
			/// SetGroupByBoxBorderStyle.
			/// </summary>
			internal static void SetGroupByBoxBorderColor(object appearance, Color color)
			{
				((AppearanceBase)appearance).BorderColor = color;
			}

			internal static UltraGridLayout GetLayoutForGroupByBoxAppearance(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			/// <summary>
			/// Returns the group-by box, the strip above the rows where headers are dropped to
			/// group rows. Several helpers below return this same box for other settings.
			/// </summary>
			internal static GroupByBox GetGroupByBoxForAppearance(object layout)
			{
				return ((UltraGridLayout)layout).GroupByBox;
			}

			/// <summary>
			/// The cast is to SpecialBoxBase rather than GroupByBox, so any special box of the grid
			/// is accepted here. SetBandLabelAppearance and SetPromptAppearance, by contrast,
			/// require a GroupByBox.
			/// </summary>
			internal static void SetGroupByBoxAppearance(object box, AppearanceBase appearance)
			{
				((SpecialBoxBase)box).Appearance = appearance;
			}

			internal static Color GetBandLabelForeColor()
			{
				return SystemColors.GrayText;
			}

			internal static void SetBandLabelForeColor(object appearance, Color color)
			{
				((AppearanceBase)appearance).ForeColor = color;
			}

			internal static UltraGridLayout GetLayoutForBandLabel(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			internal static GroupByBox GetGroupByBoxForBandLabel(object layout)
			{
				return ((UltraGridLayout)layout).GroupByBox;
			}

			/// <summary>
			/// The band label is the caption shown for a band inside the group-by box. Its fore
			/// colour comes from GetBandLabelForeColor.
			/// </summary>
			internal static void SetBandLabelAppearance(object box, AppearanceBase appearance)
			{
				((GroupByBox)box).BandLabelAppearance = appearance;
			}

			internal static UltraGridLayout GetLayoutForGroupByBoxBorder(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			internal static GroupByBox GetGroupByBoxForBorder(object layout)
			{
				return ((UltraGridLayout)layout).GroupByBox;
			}

			internal static void SetGroupByBoxBorderStyle(object box, UIElementBorderStyle style)
			{
				((SpecialBoxBase)box).BorderStyle = style;
			}

			internal static UltraGridLayout GetLayoutForGroupByBoxHidden(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			internal static GroupByBox GetGroupByBoxForHidden(object layout)
			{
				return ((UltraGridLayout)layout).GroupByBox;
			}

			/// <summary>
			/// When hidden is true the box is not drawn, so its appearance, band label and prompt
			/// settings have no visible effect.
			/// </summary>
			internal static void SetGroupByBoxHidden(object box, bool hidden)
			{
				((SpecialBoxBase)box).Hidden = hidden;
			}

			/// <summary>
			/// The prompt is the text shown in an empty group-by box. This colour and
			/// GetPromptBackColor2 form the two ends of the gradient behind that text.
			/// </summary>
			internal static Color GetPromptBackColor()
			{
				return SystemColors.ControlLightLight;
			}

			internal static void SetPromptBackColor(object appearance, Color color)
			{
				((AppearanceBase)appearance).BackColor = color;
			}

			internal static Color GetPromptBackColor2()
			{
				return SystemColors.Control;
			}

			internal static void SetPromptBackColor2(object appearance, Color color)
			{
				((AppearanceBase)appearance).BackColor2 = color;
			}

			internal static void SetPromptGradientStyle(object appearance, GradientStyle style)
			{
				((AppearanceBase)appearance).BackGradientStyle = style;
			}

			internal static Color GetPromptForeColor()
			{
				return SystemColors.GrayText;
			}

			internal static void SetPromptForeColor(object appearance, Color color)
			{
				((AppearanceBase)appearance).ForeColor = color;
			}

			internal static UltraGridLayout GetLayoutForPrompt(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			internal static GroupByBox GetGroupByBoxForPrompt(object layout)
			{
				return ((UltraGridLayout)layout).GroupByBox;
			}

			/// <summary>
			/// Requires a GroupByBox, because PromptAppearance is not a member of SpecialBoxBase.
			/// </summary>
			internal static void SetPromptAppearance(object box, AppearanceBase appearance)
			{
				((GroupByBox)box).PromptAppearance = appearance;
			}

			internal static UltraGridLayout GetLayoutForMaxColScrollRegions(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			/// <summary>
			/// Caps how many column scroll regions the user can split the grid into. A count of 1
			/// keeps a single region.
			/// </summary>
			internal static void SetMaxColScrollRegions(object layout, int count)
			{
				((UltraGridLayout)layout).MaxColScrollRegions = count;
			}

			internal static UltraGridLayout GetLayoutForMaxRowScrollRegions(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			/// <summary>
			/// Sets the same kind of cap for row scroll regions, independently of the column cap.
			/// </summary>
			internal static void SetMaxRowScrollRegions(object layout, int count)
			{
				((UltraGridLayout)layout).MaxRowScrollRegions = count;
			}

			#endregion

			#region Grid Override

			/// <summary>
			/// Returns the plain window colour. GetActiveRowBackColor returns the highlight colour
			/// instead, so a cell coloured with this one stands out against a row coloured with
			/// that one.
			/// </summary>
			internal static Color GetActiveCellBackColor()
			{
				return SystemColors.Window;
			}

			internal static void SetActiveCellBackColor(object appearance, Color color)
			{
				((AppearanceBase)appearance).BackColor = color;
			}

			internal static Color GetActiveCellForeColor()
			{
				return SystemColors.ControlText;
			}

			internal static void SetActiveCellForeColor(object appearance, Color color)
			{
				((AppearanceBase)appearance).ForeColor = color;
			}

			internal static UltraGridLayout GetLayoutForActiveCell(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			/// <summary>
			/// Override holds grid-wide defaults that bands, rows and cells inherit unless they set
			/// their own value. Every GetOverrideFor helper returns this same object from the
			/// layout.
			/// </summary>
			internal static UltraGridOverride GetOverrideForActiveCell(object layout)
			{
				return ((UltraGridLayout)layout).Override;
			}

			internal static void SetActiveCellAppearance(object gridOverride, AppearanceBase appearance)
			{
				((UltraGridOverride)gridOverride).ActiveCellAppearance = appearance;
			}

			internal static Color GetActiveRowBackColor()
			{
				return SystemColors.Highlight;
			}

			internal static void SetActiveRowBackColor(object appearance, Color color)
			{
				((AppearanceBase)appearance).BackColor = color;
			}

			internal static Color GetActiveRowForeColor()
			{
				return SystemColors.HighlightText;
			}

			internal static void SetActiveRowForeColor(object appearance, Color color)
			{
				((AppearanceBase)appearance).ForeColor = color;
			}

			internal static UltraGridLayout GetLayoutForActiveRow(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			internal static UltraGridOverride GetOverrideForActiveRow(object layout)
			{
				return ((UltraGridLayout)layout).Override;
			}

			internal static void SetActiveRowAppearance(object gridOverride, AppearanceBase appearance)
			{
				((UltraGridOverride)gridOverride).ActiveRowAppearance = appearance;
			}

			internal static UltraGridLayout GetLayoutForAllowAddNew(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			internal static UltraGridOverride GetOverrideForAllowAddNew(object layout)
			{
				return ((UltraGridLayout)layout).Override;
			}

			/// <summary>
			/// AllowAddNew is an enum rather than a DefaultableBoolean because it also chooses how
			/// new rows are offered, for example through a template add row.
			/// </summary>
			internal static void SetAllowAddNew(object gridOverride, AllowAddNew allow)
			{
				((UltraGridOverride)gridOverride).AllowAddNew = allow;
			}

			internal static UltraGridLayout GetLayoutForAllowDelete(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			internal static UltraGridOverride GetOverrideForAllowDelete(object layout)
			{
				return ((UltraGridLayout)layout).Override;
			}

			/// <summary>
			/// This setting decides whether the user may remove rows through the grid. Deleting
			/// rows raises the events that AddBeforeRowsDeleted and AddAfterRowsDeleted subscribe
			/// to.
			/// </summary>
			internal static void SetAllowDelete(object gridOverride, DefaultableBoolean allow)
			{
				((UltraGridOverride)gridOverride).AllowDelete = allow;
			}

			internal static UltraGridLayout GetLayoutForAllowUpdate(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			internal static UltraGridOverride GetOverrideForAllowUpdate(object layout)
			{
				return ((UltraGridLayout)layout).Override;
			}

			internal static void SetAllowUpdate(object gridOverride, DefaultableBoolean allow)
			{
				((UltraGridOverride)gridOverride).AllowUpdate = allow;
			}

			internal static UltraGridLayout GetLayoutForBorderStyleCell(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			internal static UltraGridOverride GetOverrideForBorderStyleCell(object layout)
			{
				return ((UltraGridLayout)layout).Override;
			}

			/// <summary>
			/// Sets the border style between cells. The border colour comes from the cell
			/// appearance built with SetCellBorderColor.
			/// </summary>
			internal static void SetBorderStyleCell(object gridOverride, UIElementBorderStyle style)
			{
				((UltraGridOverride)gridOverride).BorderStyleCell = style;
			}

			internal static UltraGridLayout GetLayoutForBorderStyleRow(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			internal static UltraGridOverride GetOverrideForBorderStyleRow(object layout)
			{
				return ((UltraGridLayout)layout).Override;
			}

			internal static void SetBorderStyleRow(object gridOverride, UIElementBorderStyle style)
			{
				((UltraGridOverride)gridOverride).BorderStyleRow = style;
			}

			internal static Color GetCardAreaBackColor()
			{
				return SystemColors.Window;
			}

			/// <summary>
			/// Card area colours only matter when a band is shown in card view.
			/// </summary>
			internal static void SetCardAreaBackColor(object appearance, Color color)
			{
				((AppearanceBase)appearance).BackColor = color;
			}

			internal static UltraGridLayout GetLayoutForCardArea(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			internal static UltraGridOverride GetOverrideForCardArea(object layout)
			{
				return ((UltraGridLayout)layout).Override;
			}

			internal static void SetCardAreaAppearance(object gridOverride, AppearanceBase appearance)
			{
				((UltraGridOverride)gridOverride).CardAreaAppearance = appearance;
			}

			/// <summary>
			/// Returns a fixed colour rather than a system colour, so cell borders stay silver
			/// whatever the Windows palette is.
			/// </summary>
			internal static Color GetCellBorderColor()
			{
				return Color.Silver;
			}

			internal static void SetCellBorderColor(object appearance, Color color)
			{
				((AppearanceBase)appearance).BorderColor = color;
			}

			/// <summary>
			/// TextTrimming decides how cell text that does not fit is cut, for example with an
			/// ellipsis after the last whole word or character.
			/// </summary>
			internal static void SetCellTextTrimming(object appearance, TextTrimming trimming)
			{
				((AppearanceBase)appearance).TextTrimming = trimming;
			}

			internal static UltraGridLayout GetLayoutForCellAppearance(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			internal static UltraGridOverride GetOverrideForCellAppearance(object layout)
			{
				return ((UltraGridLayout)layout).Override;
			}

			internal static void SetCellAppearance(object gridOverride, AppearanceBase appearance)
			{
				((UltraGridOverride)gridOverride).CellAppearance = appearance;
			}

			internal static UltraGridLayout GetLayoutForCellClickAction(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			internal static UltraGridOverride GetOverrideForCellClickAction(object layout)
			{
				return ((UltraGridLayout)layout).Override;
			}

			/// <summary>
			/// CellClickAction decides what a click on a cell does, such as entering edit mode or
			/// selecting the row.
			/// </summary>
			internal static void SetCellClickAction(object gridOverride, CellClickAction action)
			{
				((UltraGridOverride)gridOverride).CellClickAction = action;
			}

			internal static UltraGridLayout GetLayoutForCellPadding(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			internal static UltraGridOverride GetOverrideForCellPadding(object layout)
			{
				return ((UltraGridLayout)layout).Override;
			}

			/// <summary>
			/// Padding is the gap in pixels between a cell's border and its text, and it applies to
			/// all cells.
			/// </summary>
			internal static void SetCellPadding(object gridOverride, int padding)
			{
				((UltraGridOverride)gridOverride).CellPadding = padding;
			}

			internal static Color GetGroupByRowBackColor()
			{
				return SystemColors.Control;
			}

			internal static void SetGroupByRowBackColor(object appearance, Color color)
			{
				((AppearanceBase)appearance).BackColor = color;
			}

			internal static Color GetGroupByRowBackColor2()
			{
				return SystemColors.ControlDark;
			}

			internal static void SetGroupByRowBackColor2(object appearance, Color color)
			{
				((AppearanceBase)appearance).BackColor2 = color;
			}

			/// <summary>
			/// The alignment chooses the area the gradient spans, for example the element itself or
			/// a larger area, so neighbouring group-by rows can blend as one.
			/// </summary>
			internal static void SetGroupByRowGradientAlignment(object appearance, GradientAlignment alignment)
			{
				((AppearanceBase)appearance).BackGradientAlignment = alignment;
			}

			internal static void SetGroupByRowGradientStyle(object appearance, GradientStyle style)
			{
				((AppearanceBase)appearance).BackGradientStyle = style;
			}

			internal static Color GetGroupByRowBorderColor()
			{
				return SystemColors.Window;
			}

			internal static void SetGroupByRowBorderColor(object appearance, Color color)
			{
				((AppearanceBase)appearance).BorderColor = color;
			}

			internal static UltraGridLayout GetLayoutForGroupByRow(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			internal static UltraGridOverride GetOverrideForGroupByRow(object layout)
			{
				return ((UltraGridLayout)layout).Override;
			}

			internal static void SetGroupByRowAppearance(object gridOverride, AppearanceBase appearance)
			{
				((UltraGridOverride)gridOverride).GroupByRowAppearance = appearance;
			}

			internal static UltraGridLayout GetLayoutForGroupByRowExpansion(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			internal static UltraGridOverride GetOverrideForGroupByRowExpansion(object layout)
			{
				return ((UltraGridLayout)layout).Override;
			}

			/// <summary>
			/// Decides whether group-by rows start expanded or collapsed when rows are grouped.
			/// </summary>
			internal static void SetGroupByRowInitialExpansionState(object gridOverride, GroupByRowInitialExpansionState state)
			{
				((UltraGridOverride)gridOverride).GroupByRowInitialExpansionState = state;
			}

			/// <summary>
			/// Takes the horizontal alignment as a string that the appearance turns into its
			/// alignment value, for example the name of an HAlign member.
			/// </summary>
			internal static void SetHeaderTextHAlign(object appearance, string alignment)
			{
				((AppearanceBase)appearance).TextHAlignAsString = alignment;
			}

			internal static UltraGridLayout GetLayoutForHeaderAppearance(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			internal static UltraGridOverride GetOverrideForHeaderAppearance(object layout)
			{
				return ((UltraGridLayout)layout).Override;
			}

			internal static void SetOverrideHeaderAppearance(object gridOverride, AppearanceBase appearance)
			{
				((UltraGridOverride)gridOverride).HeaderAppearance = appearance;
			}

			internal static UltraGridLayout GetLayoutForHeaderClickAction(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			internal static UltraGridOverride GetOverrideForHeaderClickAction(object layout)
			{
				return ((UltraGridLayout)layout).Override;
			}

			/// <summary>
			/// HeaderClickAction decides whether clicking a header sorts the rows, selects the
			/// column or does nothing.
			/// </summary>
			internal static void SetHeaderClickAction(object gridOverride, HeaderClickAction action)
			{
				((UltraGridOverride)gridOverride).HeaderClickAction = action;
			}

			internal static UltraGridLayout GetLayoutForHeaderStyle(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			internal static UltraGridOverride GetOverrideForHeaderStyle(object layout)
			{
				return ((UltraGridLayout)layout).Override;
			}

			/// <summary>
			/// HeaderStyle picks how column headers are drawn, such as a standard or a themed look.
			/// </summary>
			internal static void SetHeaderStyle(object gridOverride, Infragistics.Win.HeaderStyle style)
			{
				((UltraGridOverride)gridOverride).HeaderStyle = style;
			}

			internal static Color GetRowBackColor()
			{
				return SystemColors.Window;
			}

			internal static void SetRowBackColor(object appearance, Color color)
			{
				((AppearanceBase)appearance).BackColor = color;
			}

			/// <summary>
			/// Rows get the same fixed silver border as cells, so all grid lines look the same.
			/// </summary>
			internal static Color GetRowBorderColor()
			{
				return Color.Silver;
			}

			internal static void SetRowBorderColor(object appearance, Color color)
			{
				((AppearanceBase)appearance).BorderColor = color;
			}

			internal static UltraGridLayout GetLayoutForRowAppearance(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			internal static UltraGridOverride GetOverrideForRowAppearance(object layout)
			{
				return ((UltraGridLayout)layout).Override;
			}

			internal static void SetRowAppearance(object gridOverride, AppearanceBase appearance)
			{
				((UltraGridOverride)gridOverride).RowAppearance = appearance;
			}

			internal static UltraGridLayout GetLayoutForRowSelectors(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			internal static UltraGridOverride GetOverrideForRowSelectors(object layout)
			{
				return ((UltraGridLayout)layout).Override;
			}

			/// <summary>
			/// RowSelectors turns on or off the small box at the left of each row.
			/// </summary>
			internal static void SetRowSelectors(object gridOverride, DefaultableBoolean selectors)
			{
				((UltraGridOverride)gridOverride).RowSelectors = selectors;
			}

			internal static UltraGridLayout GetLayoutForSelectTypeCell(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			internal static UltraGridOverride GetOverrideForSelectTypeCell(object layout)
			{
				return ((UltraGridLayout)layout).Override;
			}

			/// <summary>
			/// SelectType sets whether cells can be selected not at all, singly or in groups. The
			/// Col, GroupByRow and Row helpers that follow set the same choice for columns,
			/// group-by rows and rows, each independently.
			/// </summary>
			internal static void SetSelectTypeCell(object gridOverride, SelectType type)
			{
				((UltraGridOverride)gridOverride).SelectTypeCell = type;
			}

			internal static UltraGridLayout GetLayoutForSelectTypeCol(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			internal static UltraGridOverride GetOverrideForSelectTypeCol(object layout)
			{
				return ((UltraGridLayout)layout).Override;
			}

			internal static void SetSelectTypeCol(object gridOverride, SelectType type)
			{
				((UltraGridOverride)gridOverride).SelectTypeCol = type;
			}

			internal static UltraGridLayout GetLayoutForSelectTypeGroupByRow(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			internal static UltraGridOverride GetOverrideForSelectTypeGroupByRow(object layout)
			{
				return ((UltraGridLayout)layout).Override;
			}

			internal static void SetSelectTypeGroupByRow(object gridOverride, SelectType type)
			{
				((UltraGridOverride)gridOverride).SelectTypeGroupByRow = type;
			}

			internal static UltraGridLayout GetLayoutForSelectTypeRow(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			internal static UltraGridOverride GetOverrideForSelectTypeRow(object layout)
			{
				return ((UltraGridLayout)layout).Override;
			}

			internal static void SetSelectTypeRow(object gridOverride, SelectType type)
			{
				((UltraGridOverride)gridOverride).SelectTypeRow = type;
			}

			/// <summary>
			/// Template add row colours only show when AllowAddNew places a template add row in the
			/// band.
			/// </summary>
			internal static Color GetTemplateAddRowBackColor()
			{
				return SystemColors.ControlLight;
			}

			internal static void SetTemplateAddRowBackColor(object appearance, Color color)
			{
				((AppearanceBase)appearance).BackColor = color;
			}

			internal static UltraGridLayout GetLayoutForTemplateAddRow(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			internal static UltraGridOverride GetOverrideForTemplateAddRow(object layout)
			{
				return ((UltraGridLayout)layout).Override;
			}

			internal static void SetTemplateAddRowAppearance(object gridOverride, AppearanceBase appearance)
			{
				((UltraGridOverride)gridOverride).TemplateAddRowAppearance = appearance;
			}

			#endregion

			#region Grid Scrolling and View

			internal static UltraGridLayout GetLayoutForScrollBounds(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			/// <summary>
			/// ScrollBounds decides whether scrolling can move the last row up to the top of the
			/// grid or stops once the last row is in view.
			/// </summary>
			internal static void SetScrollBounds(object layout, ScrollBounds bounds)
			{
				((UltraGridLayout)layout).ScrollBounds = bounds;
			}

			internal static UltraGridLayout GetLayoutForScrollStyle(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			/// <summary>
			/// ScrollStyle decides whether rows move while the scroll thumb is dragged or only
			/// after it is released.
			/// </summary>
			internal static void SetScrollStyle(object layout, ScrollStyle style)
			{
				((UltraGridLayout)layout).ScrollStyle = style;
			}

			internal static UltraGridLayout GetLayoutForViewStyleBand(object grid)
			{
				return ((UltraGridBase)grid).DisplayLayout;
			}

			/// <summary>
			/// ViewStyleBand chooses how bands are laid out. Only the OutlookGroupBy style lets the
			/// user group rows through the group-by box.
			/// </summary>
			internal static void SetViewStyleBand(object layout, ViewStyleBand style)
			{
				((UltraGridLayout)layout).ViewStyleBand = style;
			}

			#endregion

			#region Grid Control

			/// <summary>
			/// With DockStyle.Fill the parent sizes and places the grid, so a Location or Size set
			/// by SetGridLocation or SetGridSize is replaced at the next layout pass.
			/// </summary>
			internal static void SetGridDock(object control, DockStyle dock)
			{
				((Control)control).Dock = dock;
			}

			/// <summary>
			/// Child controls that have no font of their own inherit this one.
			/// </summary>
			internal static void SetGridFont(object control, Font font)
			{
				((Control)control).Font = font;
			}

			internal static void SetGridLocation(object control, Point location)
			{
				((Control)control).Location = location;
			}

			internal static void SetGridName(object control, string name)
			{
				((Control)control).Name = name;
			}

			internal static void SetGridSize(object control, Size size)
			{
				((Control)control).Size = size;
			}

			internal static void SetGridTabIndex(object control, int index)
			{
				((Control)control).TabIndex = index;
			}

			/// <summary>
			/// Each call adds the handler again, so calling this twice makes the handler run twice
			/// per deletion. The before event lets a handler cancel the deletion.
			/// </summary>
			internal static void AddBeforeRowsDeleted(object grid, BeforeRowsDeletedEventHandler handler)
			{
				((UltraGrid)grid).BeforeRowsDeleted += handler;
			}

			/// <summary>
			/// Raised once the rows are gone. As with the before event, repeated calls subscribe
			/// the handler repeatedly.
			/// </summary>
			internal static void AddAfterRowsDeleted(object grid, EventHandler handler)
			{
				((UltraGrid)grid).AfterRowsDeleted += handler;
			}

			/// <summary>
			/// Raised after the grid's selection changes, for example when the user picks another
			/// row or cell.
			/// </summary>
			internal static void AddAfterSelectChange(object grid, AfterSelectChangeEventHandler handler)
			{
				((UltraGrid)grid).AfterSelectChange += handler;
			}

			#endregion

			#region Data Source

			/// <summary>
			/// Returns the data source's root band, whose columns define the fields the grid is
			/// bound to.
			/// </summary>
			internal static UltraDataBand GetDataSourceBand(object dataSource)
			{
				return ((UltraDataSource)dataSource).Band;
			}

			internal static UltraDataColumnsCollection GetDataBandColumns(object band)
			{
				return ((UltraDataBand)band).Columns;
			}

			/// <summary>
			/// Adds the columns in array order, which fixes the order of fields the data source
			/// exposes.
			/// </summary>
			internal static void AddDataColumns(object columns, object[] items)
			{
				((UltraDataColumnsCollection)columns).AddRange(items);
			}

			#endregion

			#region Layout Panels

			/// <summary>
			/// The column count and the styles added by AddFirstColumnStyle and
			/// AddSecondColumnStyle are set separately. The count fixes how many columns exist, and
			/// each style applies to the column with the same index in ColumnStyles.
			/// </summary>
			internal static void SetPanelColumnCount(object panel, int count)
			{
				((TableLayoutPanel)panel).ColumnCount = count;
			}

			internal static TableLayoutColumnStyleCollection GetColumnStylesForFirst(object panel)
			{
				return ((TableLayoutPanel)panel).ColumnStyles;
			}

			/// <summary>
			/// Returns the new style's index. The first style added lands at index 0 and so applies
			/// to column 0.
			/// </summary>
			internal static int AddFirstColumnStyle(object styles, ColumnStyle style)
			{
				return ((TableLayoutColumnStyleCollection)styles).Add(style);
			}

			internal static TableLayoutColumnStyleCollection GetColumnStylesForSecond(object panel)
			{
				return ((TableLayoutPanel)panel).ColumnStyles;
			}

			/// <summary>
			/// Adds to the same ColumnStyles collection as AddFirstColumnStyle, so it must run
			/// after that call for its style to land at index 1 and apply to column 1.
			/// </summary>
			internal static int AddSecondColumnStyle(object styles, ColumnStyle style)
			{
				return ((TableLayoutColumnStyleCollection)styles).Add(style);
			}

			internal static TableLayoutControlCollection GetControlsForFirst(object panel)
			{
				return ((TableLayoutPanel)panel).Controls;
			}

			/// <summary>
			/// Column comes before row in the arguments. For example, Add(control, 0, 1) places the
			/// control in the first column of the second row.
			/// </summary>
			internal static void AddFirstControl(object controls, Control control, int column, int row)
			{
				((TableLayoutControlCollection)controls).Add(control, column, row);
			}

			internal static TableLayoutControlCollection GetControlsForSecond(object panel)
			{
				return ((TableLayoutPanel)panel).Controls;
			}

			/// <summary>
			/// Adds to the same Controls collection as AddFirstControl, placing this control in the
			/// cell given by its own column and row.
			/// </summary>
			internal static void AddSecondControl(object controls, Control control, int column, int row)
			{
				((TableLayoutControlCollection)controls).Add(control, column, row);
			}

			/// <summary>
			/// With Fill docking, the parent's layout overrides the Location and Size set by
			/// SetPanelLocation and SetPanelSize.
			/// </summary>
			internal static void SetPanelDock(object control, DockStyle dock)
			{
				((Control)control).Dock = dock;
			}

			internal static void SetPanelLocation(object control, Point location)
			{
				((Control)control).Location = location;
			}

			internal static void SetPanelName(object control, string name)
			{
				((Control)control).Name = name;
			}

			/// <summary>
			/// Row count and row styles follow the same rule as columns: styles match rows by
			/// index, so AddFirstRowStyle must run before AddSecondRowStyle.
			/// </summary>
			internal static void SetPanelRowCount(object panel, int count)
			{
				((TableLayoutPanel)panel).RowCount = count;
			}

			internal static TableLayoutRowStyleCollection GetRowStylesForFirst(object panel)
			{
				return ((TableLayoutPanel)panel).RowStyles;
			}

			internal static int AddFirstRowStyle(object styles, RowStyle style)
			{
				// Returns the new style's index. The first style added applies to row 0.
				return ((TableLayoutRowStyleCollection)styles).Add(style);
			}

			internal static TableLayoutRowStyleCollection GetRowStylesForSecond(object panel)
			{
				return ((TableLayoutPanel)panel).RowStyles;
			}

			internal static int AddSecondRowStyle(object styles, RowStyle style)
			{
				return ((TableLayoutRowStyleCollection)styles).Add(style);
			}

			internal static void SetPanelSize(object control, Size size)
			{
				((Control)control).Size = size;
			}

			/// <summary>
			/// TabIndex sets the panel's place in the keyboard focus order among its sibling
			/// controls.
			/// </summary>
			internal static void SetPanelTabIndex(object control, int index)
			{
				((Control)control).TabIndex = index;
			}

			/// <summary>
			/// Sets ColumnCount exactly as SetPanelColumnCount does, for whichever panel is passed
			/// in.
			/// </summary>
			internal static void SetNextPanelColumnCount(object panel, int count)
			{
				((TableLayoutPanel)panel).ColumnCount = count;
			}

			#endregion
		}
	}
}
