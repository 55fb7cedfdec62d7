/*
 * Stand-in for the Infragistics controls (Infragistics.Win.UltraWinGrid): a grid on DataGridView.
 * It binds to the list of its data source (an UltraDataSource gives its rows), builds one column
 * per data column, and applies the designer's layout to them: captions, widths, positions, read-only
 * and hidden columns, sort, fill, selection and colours. Selected.Rows, the Error and
 * AfterSelectChange events and a confirmed delete of the selected rows (BeforeRowsDeleted) follow
 * the grid's own selection, data errors and Delete key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinDataSource;

namespace Infragistics.Win.UltraWinGrid
{
    public enum AutoFitStyle
    {
        Default,
        ResizeAllColumns
    }

    public enum Activation
    {
        AllowEdit,
        Disabled
    }

    public enum SortIndicator
    {
        None,
        Ascending,
        Descending
    }

    public enum AllowAddNew
    {
        Default,
        No
    }

    public enum AllowColMoving
    {
        Default,
        NotAllowed
    }

    public enum CellClickAction
    {
        Default,
        EditAndSelectText,
        RowSelect
    }

    public enum HeaderClickAction
    {
        Default,
        SortMulti
    }

    public enum ScrollBounds
    {
        Default,
        ScrollToFill
    }

    public enum ScrollStyle
    {
        Default,
        Immediate
    }

    public enum SelectType
    {
        Default,
        None,
        Extended
    }

    public enum GroupByRowInitialExpansionState
    {
        Default,
        Expanded
    }

    public enum ViewStyleBand
    {
        Default,
        OutlookGroupBy
    }

    public class UltraGridBase : DataGridView, ISupportInitialize
    {
        private readonly UltraGridLayout displayLayout;
        private object dataSource;
        private bool initializing;
        private bool applyingLayout;

        public UltraGridBase()
        {
            displayLayout = new UltraGridLayout(this);
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            DataError += OnGridDataError;
        }

        public UltraGridLayout DisplayLayout
        {
            get { return displayLayout; }
        }

        /// <summary>
        /// The bound data: a list, or a list source such as an UltraDataSource whose rows the grid
        /// shows. The grid rebuilds its columns when the data source's columns change.
        /// </summary>
        public new object DataSource
        {
            get { return dataSource; }
            set
            {
                UltraDataSource old = dataSource as UltraDataSource;
                if (old != null)
                    old.SchemaChanged -= OnSchemaChanged;
                dataSource = value;
                UltraDataSource source = value as UltraDataSource;
                if (source != null)
                    source.SchemaChanged += OnSchemaChanged;
                base.DataSource = BoundList;
            }
        }

        public new RowsCollection Rows
        {
            get { return new RowsCollection(this); }
        }

        internal IList BoundList
        {
            get
            {
                IListSource source = dataSource as IListSource;
                return source != null ? source.GetList() : dataSource as IList;
            }
        }

        internal DataGridViewRowCollection GridRows
        {
            get { return base.Rows; }
        }

        internal virtual void OnDataErrorInfo(DataErrorInfo info)
        {
        }

        private void OnGridDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
            OnDataErrorInfo(new DataErrorInfo(e.Exception));
        }

        private void OnSchemaChanged(object sender, EventArgs e)
        {
            base.DataSource = null;
            base.DataSource = BoundList;
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            ApplyLayout();
        }

        /// <summary>
        /// Shows a colour value as the cell's colour with its name.
        /// </summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (e.Value is Color)
            {
                Color color = (Color)e.Value;
                e.CellStyle.BackColor = color;
                e.CellStyle.SelectionBackColor = color;
                e.CellStyle.ForeColor = color.GetBrightness() < 0.5f ? Color.White : Color.Black;
                e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                e.Value = color.IsNamedColor ? color.Name : ColorTranslator.ToHtml(color);
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Copies the layout's settings onto the grid and the columns it has built.
        /// </summary>
        internal void ApplyLayout()
        {
            if (initializing || applyingLayout)
                return;
            applyingLayout = true;
            try
            {
                UltraGridOverride values = displayLayout.Override;
                if (!displayLayout.Appearance.BackColor.IsEmpty)
                    BackgroundColor = displayLayout.Appearance.BackColor;
                AutoSizeColumnsMode = displayLayout.AutoFitStyle == AutoFitStyle.ResizeAllColumns
                    ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                ColumnHeadersVisible = true;
                RowHeadersVisible = values.RowSelectors != DefaultableBoolean.False;
                ReadOnly = values.AllowUpdate == DefaultableBoolean.False;
                AllowUserToOrderColumns = values.AllowColMoving != AllowColMoving.NotAllowed;
                // Setting the selection mode clears the selection, so it is set only on a change.
                DataGridViewSelectionMode mode = values.CellClickAction == CellClickAction.RowSelect
                    ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.RowHeaderSelect;
                if (SelectionMode != mode)
                    SelectionMode = mode;
                MultiSelect = values.SelectTypeRow != SelectType.None;
                ApplyColors(RowsDefaultCellStyle, values.RowAppearance);
                ApplyColors(DefaultCellStyle, values.CellAppearance);
                if (!values.ActiveRowAppearance.BackColor.IsEmpty)
                    DefaultCellStyle.SelectionBackColor = values.ActiveRowAppearance.BackColor;
                if (!values.ActiveRowAppearance.ForeColor.IsEmpty)
                    DefaultCellStyle.SelectionForeColor = values.ActiveRowAppearance.ForeColor;
                UltraGridBand band = displayLayout.Bands.Count > 0 ? displayLayout.Bands[0] : null;
                if (band != null)
                    ApplyColumns(band, values);
            }
            finally
            {
                applyingLayout = false;
            }
        }

        private void ApplyColumns(UltraGridBand band, UltraGridOverride values)
        {
            bool fill = AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill;
            foreach (UltraGridColumn column in band.Columns.List.OrderBy(c => c.Header.VisiblePosition))
            {
                DataGridViewColumn gridColumn = FindColumn(column.Key);
                if (gridColumn == null)
                    continue;
                if (column.Header.Caption != null)
                    gridColumn.HeaderText = column.Header.Caption;
                if (column.Width > 0)
                {
                    if (fill)
                        gridColumn.FillWeight = column.Width;
                    else
                        gridColumn.Width = column.Width;
                }
                if (column.Header.VisiblePosition >= 0 && column.Header.VisiblePosition < Columns.Count)
                    gridColumn.DisplayIndex = column.Header.VisiblePosition;
                gridColumn.Visible = !column.Hidden;
                gridColumn.ReadOnly = ReadOnly || column.CellActivation == Activation.Disabled;
                if (values.HeaderClickAction == HeaderClickAction.SortMulti)
                    gridColumn.SortMode = DataGridViewColumnSortMode.Automatic;
                ApplyColors(gridColumn.DefaultCellStyle, column.CellAppearance);
                ApplyAlignment(gridColumn.DefaultCellStyle, column.CellAppearance);
                ApplyAlignment(gridColumn.HeaderCell.Style, column.Header.Appearance);
            }
            ApplySort(band);
        }

        /// <summary>
        /// Sorts on the band's first sorted column, or else on the first column the designer gave
        /// a sort indicator, unless the grid is already sorted that way.
        /// </summary>
        private void ApplySort(UltraGridBand band)
        {
            string key = null;
            bool descending = false;
            if (band.SortedColumns.List.Count > 0)
            {
                key = band.SortedColumns.List[0].Key;
                descending = band.SortedColumns.List[0].Descending;
            }
            else
            {
                UltraGridColumn column = band.Columns.List.FirstOrDefault(c => c.SortIndicator != SortIndicator.None);
                if (column != null)
                {
                    key = column.Key;
                    descending = column.SortIndicator == SortIndicator.Descending;
                }
            }
            DataGridViewColumn gridColumn = key == null ? null : FindColumn(key);
            if (gridColumn == null)
                return;
            SortOrder order = descending ? SortOrder.Descending : SortOrder.Ascending;
            IBindingList list = BoundList as IBindingList;
            if (list == null || !list.SupportsSorting || (SortedColumn == gridColumn && SortOrder == order))
                return;
            Sort(gridColumn, descending ? ListSortDirection.Descending : ListSortDirection.Ascending);
        }

        private DataGridViewColumn FindColumn(string key)
        {
            foreach (DataGridViewColumn gridColumn in Columns)
            {
                if (gridColumn.DataPropertyName == key || gridColumn.Name == key)
                    return gridColumn;
            }
            return null;
        }

        private static void ApplyColors(DataGridViewCellStyle style, AppearanceBase appearance)
        {
            if (appearance == null)
                return;
            if (!appearance.BackColor.IsEmpty)
                style.BackColor = appearance.BackColor;
            if (!appearance.ForeColor.IsEmpty)
                style.ForeColor = appearance.ForeColor;
        }

        private static void ApplyAlignment(DataGridViewCellStyle style, AppearanceBase appearance)
        {
            if (appearance == null || appearance.TextHAlign == HAlign.Default)
                return;
            style.Alignment = appearance.TextHAlign == HAlign.Right
                ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
        }

        void ISupportInitialize.BeginInit()
        {
            initializing = true;
        }

        void ISupportInitialize.EndInit()
        {
            initializing = false;
            ApplyLayout();
        }
    }

    public class UltraGrid : UltraGridBase
    {
        public event ErrorEventHandler Error;

        public event AfterSelectChangeEventHandler AfterSelectChange;

        public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;

        public event EventHandler AfterRowsDeleted;

        public Selected Selected
        {
            get { return new Selected(this); }
        }

        /// <summary>
        /// Deletes the selected rows from the bound list once BeforeRowsDeleted lets it and, while
        /// the handler leaves DisplayPromptMsg set, the user confirms.
        /// </summary>
        public void DeleteSelectedRows()
        {
            UltraGridRow[] rows = Selected.Rows.Rows;
            if (rows.Length == 0)
                return;
            BeforeRowsDeletedEventArgs args = new BeforeRowsDeletedEventArgs(rows, true);
            BeforeRowsDeleted?.Invoke(this, args);
            if (args.Cancel)
                return;
            if (args.DisplayPromptMsg && MessageBox.Show(FindForm(),
                string.Format("Delete the {0} selected row(s)?", rows.Length), "Delete Rows",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            IList list = BoundList;
            foreach (UltraGridRow row in rows)
                list.Remove(row.ListObject);
            AfterRowsDeleted?.Invoke(this, EventArgs.Empty);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && !IsCurrentCellInEditMode &&
                DisplayLayout.Override.AllowDelete == DefaultableBoolean.True)
            {
                DeleteSelectedRows();
                return true;
            }
            return base.ProcessDataGridViewKey(e);
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            AfterSelectChange?.Invoke(this, new AfterSelectChangeEventArgs());
        }

        internal override void OnDataErrorInfo(DataErrorInfo info)
        {
            Error?.Invoke(this, new ErrorEventArgs(info));
        }
    }

    public class UltraGridLayout
    {
        private readonly UltraGridBase grid;
        private readonly AppearanceHolder appearance;
        private readonly BandsCollection bands = new BandsCollection();
        private readonly BandsSerializer bandsSerializer;
        private readonly GroupByBox groupByBox = new GroupByBox();
        private readonly UltraGridOverride values = new UltraGridOverride();

        internal UltraGridLayout(UltraGridBase grid)
        {
            this.grid = grid;
            appearance = new AppearanceHolder(grid.ApplyLayout);
            bandsSerializer = new BandsSerializer(this);
        }

        internal UltraGridBase Grid
        {
            get { return grid; }
        }

        public AppearanceBase Appearance
        {
            get { return appearance.Appearance; }
            set { appearance.Appearance = value; }
        }

        public AutoFitStyle AutoFitStyle { get; set; }

        /// <summary>
        /// The bands; the grid shows the first. A grid whose designer declared none gets an empty
        /// band whose columns are made as they are asked for.
        /// </summary>
        public BandsCollection Bands
        {
            get
            {
                if (bands.Count == 0)
                    bandsSerializer.Add(new UltraGridBand("Band 0", -1));
                return bands;
            }
        }

        public BandsSerializer BandsSerializer
        {
            get { return bandsSerializer; }
        }

        internal BandsCollection BandList
        {
            get { return bands; }
        }

        public UIElementBorderStyle BorderStyle { get; set; }

        public DefaultableBoolean CaptionVisible { get; set; }

        public GroupByBox GroupByBox
        {
            get { return groupByBox; }
        }

        public int MaxColScrollRegions { get; set; }

        public int MaxRowScrollRegions { get; set; }

        public UltraGridOverride Override
        {
            get { return values; }
        }

        public ScrollBounds ScrollBounds { get; set; }

        public ScrollStyle ScrollStyle { get; set; }

        public ViewStyleBand ViewStyleBand { get; set; }
    }

    public class BandsCollection
    {
        private readonly List<UltraGridBand> bands = new List<UltraGridBand>();

        public UltraGridBand this[int index]
        {
            get { return bands[index]; }
        }

        public int Count
        {
            get { return bands.Count; }
        }

        internal void Add(UltraGridBand band)
        {
            bands.Add(band);
        }
    }

    public class BandsSerializer
    {
        private readonly UltraGridLayout layout;

        internal BandsSerializer(UltraGridLayout layout)
        {
            this.layout = layout;
        }

        /// <summary>
        /// Adds the band to the layout and returns its index.
        /// </summary>
        public int Add(object band)
        {
            UltraGridBand gridBand = (UltraGridBand)band;
            gridBand.Layout = layout;
            layout.BandList.Add(gridBand);
            return layout.BandList.Count - 1;
        }
    }

    public class UltraGridBand
    {
        private readonly ColumnsCollection columns;
        private readonly SortedColumnsCollection sortedColumns;

        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
            columns = new ColumnsCollection(this);
            sortedColumns = new SortedColumnsCollection(this);
        }

        public string Key { get; private set; }

        public ColumnsCollection Columns
        {
            get { return columns; }
        }

        public SortedColumnsCollection SortedColumns
        {
            get { return sortedColumns; }
        }

        internal UltraGridLayout Layout { get; set; }

        internal void Refresh()
        {
            if (Layout != null)
                Layout.Grid.ApplyLayout();
        }
    }

    public class ColumnsCollection
    {
        private readonly UltraGridBand band;
        private readonly List<UltraGridColumn> columns = new List<UltraGridColumn>();

        internal ColumnsCollection(UltraGridBand band)
        {
            this.band = band;
        }

        /// <summary>
        /// The column with the key; a key the band does not hold yet gets a new column, as the
        /// grid's columns follow those of its data.
        /// </summary>
        public UltraGridColumn this[string key]
        {
            get
            {
                UltraGridColumn column = columns.Find(c => c.Key == key);
                if (column == null)
                {
                    column = new UltraGridColumn(key);
                    AddRange(new object[] { column });
                }
                return column;
            }
        }

        public void AddRange(object[] columns)
        {
            foreach (UltraGridColumn column in columns)
            {
                column.Band = band;
                this.columns.Add(column);
            }
        }

        internal IList<UltraGridColumn> List
        {
            get { return columns; }
        }
    }

    public class UltraGridColumn
    {
        private readonly ColumnHeader header;
        private int width;
        private Activation cellActivation;
        private bool hidden;

        public UltraGridColumn(string key)
            : this(key, -1, null, 0, SortIndicator.None, false)
        {
        }

        public UltraGridColumn(string key, int index, object valueList, int sortPosition, SortIndicator sortIndicator, bool hidden)
        {
            Key = key;
            SortIndicator = sortIndicator;
            this.hidden = hidden;
            header = new ColumnHeader(this);
        }

        public string Key { get; private set; }

        public SortIndicator SortIndicator { get; private set; }

        public ColumnHeader Header
        {
            get { return header; }
        }

        public int Width
        {
            get { return width; }
            set { width = value; Refresh(); }
        }

        public Activation CellActivation
        {
            get { return cellActivation; }
            set { cellActivation = value; Refresh(); }
        }

        public bool Hidden
        {
            get { return hidden; }
            set { hidden = value; Refresh(); }
        }

        public AppearanceBase CellAppearance { get; set; }

        internal UltraGridBand Band { get; set; }

        internal void Refresh()
        {
            if (Band != null)
                Band.Refresh();
        }
    }

    public abstract class HeaderBase
    {
        private int visiblePosition = -1;

        public AppearanceBase Appearance { get; set; }

        public int VisiblePosition
        {
            get { return visiblePosition; }
            set { visiblePosition = value; Refresh(); }
        }

        internal abstract void Refresh();
    }

    public class ColumnHeader : HeaderBase
    {
        private readonly UltraGridColumn column;
        private string caption;

        internal ColumnHeader(UltraGridColumn column)
        {
            this.column = column;
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; Refresh(); }
        }

        internal override void Refresh()
        {
            column.Refresh();
        }
    }

    public class SortedColumnsCollection
    {
        private readonly UltraGridBand band;
        private readonly List<SortedColumn> columns = new List<SortedColumn>();

        internal SortedColumnsCollection(UltraGridBand band)
        {
            this.band = band;
        }

        /// <summary>
        /// Sorts the rows on the column with the key; the grid groups no rows, so groupBy only
        /// sorts. Returns the entry's index.
        /// </summary>
        public int Add(string key, bool descending, bool groupBy)
        {
            columns.Add(new SortedColumn(key, descending));
            band.Refresh();
            return columns.Count - 1;
        }

        public void Clear()
        {
            columns.Clear();
        }

        internal IList<SortedColumn> List
        {
            get { return columns; }
        }

        internal class SortedColumn
        {
            internal SortedColumn(string key, bool descending)
            {
                Key = key;
                Descending = descending;
            }

            internal string Key { get; private set; }

            internal bool Descending { get; private set; }
        }
    }

    public class UltraGridOverride
    {
        private AppearanceBase activeRowAppearance = new Appearance();

        public AppearanceBase ActiveCellAppearance { get; set; }

        public AppearanceBase ActiveRowAppearance
        {
            get { return activeRowAppearance; }
            set { activeRowAppearance = value ?? new Appearance(); }
        }

        public AllowAddNew AllowAddNew { get; set; }

        public AllowColMoving AllowColMoving { get; set; }

        public DefaultableBoolean AllowDelete { get; set; }

        public DefaultableBoolean AllowUpdate { get; set; }

        public UIElementBorderStyle BorderStyleCell { get; set; }

        public UIElementBorderStyle BorderStyleRow { get; set; }

        public AppearanceBase CardAreaAppearance { get; set; }

        public AppearanceBase CellAppearance { get; set; }

        public CellClickAction CellClickAction { get; set; }

        public int CellPadding { get; set; }

        public AppearanceBase GroupByRowAppearance { get; set; }

        public GroupByRowInitialExpansionState GroupByRowInitialExpansionState { get; set; }

        public AppearanceBase HeaderAppearance { get; set; }

        public HeaderClickAction HeaderClickAction { get; set; }

        public HeaderStyle HeaderStyle { get; set; }

        public AppearanceBase RowAppearance { get; set; }

        public DefaultableBoolean RowSelectors { get; set; }

        public SelectType SelectTypeCell { get; set; }

        public SelectType SelectTypeCol { get; set; }

        public SelectType SelectTypeGroupByRow { get; set; }

        public SelectType SelectTypeRow { get; set; }

        public AppearanceBase TemplateAddRowAppearance { get; set; }
    }

    /// <summary>
    /// Settings of the group-by box; the grid groups no rows, so it shows none.
    /// </summary>
    public abstract class SpecialBoxBase
    {
        public AppearanceBase Appearance { get; set; }

        public UIElementBorderStyle BorderStyle { get; set; }

        public bool Hidden { get; set; }
    }

    public class GroupByBox : SpecialBoxBase
    {
        public AppearanceBase BandLabelAppearance { get; set; }

        public AppearanceBase PromptAppearance { get; set; }
    }

    public class UltraGridRow
    {
        private readonly DataGridViewRow row;

        internal UltraGridRow(DataGridViewRow row)
        {
            this.row = row;
        }

        /// <summary>
        /// The item of the bound list the row shows (an UltraDataRow for an UltraDataSource).
        /// </summary>
        public object ListObject
        {
            get { return row.DataBoundItem; }
        }

        public bool IsGroupByRow
        {
            get { return false; }
        }
    }

    public class RowsCollection : DisposableObjectCollectionBase
    {
        private readonly UltraGridBase grid;

        internal RowsCollection(UltraGridBase grid)
        {
            this.grid = grid;
        }

        public UltraGridBand Band
        {
            get { return grid.DisplayLayout.Bands[0]; }
        }

        public override int Count
        {
            get { return grid.GridRows.Count; }
        }
    }

    public class Selected
    {
        private readonly UltraGrid grid;

        internal Selected(UltraGrid grid)
        {
            this.grid = grid;
        }

        public SelectedRowsCollection Rows
        {
            get { return new SelectedRowsCollection(grid); }
        }
    }

    /// <summary>
    /// The grid's selected rows, in display order.
    /// </summary>
    public class SelectedRowsCollection : SparseCollectionBase
    {
        private readonly UltraGridRow[] rows;

        internal SelectedRowsCollection(UltraGrid grid)
        {
            rows = grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(row => row.Index)
                .Select(row => new UltraGridRow(row)).ToArray();
        }

        public UltraGridRow this[int index]
        {
            get { return rows[index]; }
        }

        public override object[] All
        {
            get { return rows.Cast<object>().ToArray(); }
        }

        internal UltraGridRow[] Rows
        {
            get { return rows; }
        }
    }

    public class DataErrorInfo
    {
        internal DataErrorInfo(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
    }

    public class ErrorEventArgs : EventArgs
    {
        internal ErrorEventArgs(DataErrorInfo dataErrorInfo)
        {
            DataErrorInfo = dataErrorInfo;
        }

        public DataErrorInfo DataErrorInfo { get; private set; }
    }

    public class AfterSelectChangeEventArgs : EventArgs
    {
    }

    public class BeforeRowsDeletedEventArgs : CancelEventArgs
    {
        public BeforeRowsDeletedEventArgs(UltraGridRow[] rows, bool displayPromptMsg)
        {
            Rows = rows;
            DisplayPromptMsg = displayPromptMsg;
        }

        public UltraGridRow[] Rows { get; private set; }

        public bool DisplayPromptMsg { get; set; }
    }

    public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);

    public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);

    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);
}
