/*
 * Stand-in for the Infragistics controls (Infragistics.Win.UltraWinDataSource): an in-memory table
 * whose band declares typed columns and whose rows hold one value per column plus a Tag. The rows
 * are a BindingList that describes each column as a property (ITypedList), so a grid, or any other
 * WinForms binding, shows and edits them; an edit made through the binding raises CellDataUpdated.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataSource : Component, ISupportInitialize, IListSource
    {
        private readonly UltraDataBand band;
        private readonly UltraDataRowsCollection rows;
        private int suspendCount;
        private bool initializing;

        public UltraDataSource()
        {
            band = new UltraDataBand(this);
            rows = new UltraDataRowsCollection(this);
        }

        public UltraDataSource(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public event CellDataUpdatedEventHandler CellDataUpdated;

        /// <summary>
        /// Raised when the band's columns change, so a bound grid can build its columns again.
        /// </summary>
        internal event EventHandler SchemaChanged;

        public UltraDataBand Band
        {
            get { return band; }
        }

        public UltraDataRowsCollection Rows
        {
            get { return rows; }
        }

        /// <summary>
        /// Stops list-change notifications until the matching ResumeBindingNotifications, which
        /// then tells the bound controls to reload every row.
        /// </summary>
        public void SuspendBindingNotifications()
        {
            suspendCount++;
            rows.RaiseListChangedEvents = false;
        }

        public void ResumeBindingNotifications()
        {
            if (suspendCount == 0 || --suspendCount > 0)
                return;
            rows.RaiseListChangedEvents = true;
            rows.ResetBindings();
        }

        internal void OnSchemaChanged()
        {
            if (!initializing)
                SchemaChanged?.Invoke(this, EventArgs.Empty);
        }

        internal void OnCellDataUpdated(UltraDataRow row, UltraDataColumn column, object newValue)
        {
            CellDataUpdated?.Invoke(this, new CellDataUpdatedEventArgs(row, column, newValue));
        }

        void ISupportInitialize.BeginInit()
        {
            initializing = true;
        }

        void ISupportInitialize.EndInit()
        {
            initializing = false;
            OnSchemaChanged();
        }

        bool IListSource.ContainsListCollection
        {
            get { return false; }
        }

        IList IListSource.GetList()
        {
            return rows;
        }
    }

    public class UltraDataBand
    {
        private readonly UltraDataColumnsCollection columns;

        internal UltraDataBand(UltraDataSource dataSource)
        {
            columns = new UltraDataColumnsCollection(dataSource);
        }

        public string Key { get; set; }

        public UltraDataColumnsCollection Columns
        {
            get { return columns; }
        }
    }

    public class UltraDataColumn
    {
        public UltraDataColumn(string key)
        {
            Key = key;
            DataType = typeof(string);
        }

        public string Key { get; private set; }

        public Type DataType { get; set; }
    }

    public class UltraDataColumnsCollection
    {
        private readonly UltraDataSource dataSource;
        private readonly List<UltraDataColumn> columns = new List<UltraDataColumn>();

        internal UltraDataColumnsCollection(UltraDataSource dataSource)
        {
            this.dataSource = dataSource;
        }

        public void AddRange(object[] columns)
        {
            this.columns.AddRange(columns.Cast<UltraDataColumn>());
            dataSource.OnSchemaChanged();
        }

        internal IList<UltraDataColumn> List
        {
            get { return columns; }
        }

        internal int IndexOf(string key)
        {
            int index = columns.FindIndex(column => column.Key == key);
            if (index < 0)
                throw new ArgumentException("No column with the key " + key, "key");
            return index;
        }
    }

    public class UltraDataRow
    {
        private readonly UltraDataRowsCollection rows;
        private readonly List<object> values;

        internal UltraDataRow(UltraDataRowsCollection rows, object[] values)
        {
            this.rows = rows;
            this.values = new List<object>(values ?? new object[0]);
        }

        public object Tag { get; set; }

        public void SetCellValue(string columnKey, object value)
        {
            SetValue(rows.Columns.IndexOf(columnKey), value);
            rows.OnRowChanged(this);
        }

        internal object GetValue(int index)
        {
            return index < values.Count ? values[index] : null;
        }

        internal void SetValue(int index, object value)
        {
            while (values.Count <= index)
                values.Add(null);
            values[index] = value;
        }
    }

    /// <summary>
    /// The rows as a bindable list: each band column is a property of the rows, and sorting on
    /// a column orders the rows by its values.
    /// </summary>
    public class UltraDataRowsCollection : BindingList<UltraDataRow>, ITypedList
    {
        private readonly UltraDataSource dataSource;
        private PropertyDescriptor sortProperty;
        private ListSortDirection sortDirection;
        private bool sorted;

        internal UltraDataRowsCollection(UltraDataSource dataSource)
        {
            this.dataSource = dataSource;
            AllowNew = false;
        }

        internal UltraDataColumnsCollection Columns
        {
            get { return dataSource.Band.Columns; }
        }

        /// <summary>
        /// Adds a row whose values follow the band's column order.
        /// </summary>
        public UltraDataRow Add(object[] values)
        {
            UltraDataRow row = new UltraDataRow(this, values);
            Add(row);
            return row;
        }

        internal void OnRowChanged(UltraDataRow row)
        {
            int index = IndexOf(row);
            if (index >= 0 && RaiseListChangedEvents)
                ResetItem(index);
        }

        internal void OnCellEdited(UltraDataRow row, UltraDataColumn column, object newValue)
        {
            dataSource.OnCellDataUpdated(row, column, newValue);
        }

        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            IList<UltraDataColumn> columns = Columns.List;
            PropertyDescriptor[] properties = new PropertyDescriptor[columns.Count];
            for (int i = 0; i < columns.Count; i++)
                properties[i] = new CellPropertyDescriptor(this, columns[i], i);
            return new PropertyDescriptorCollection(properties);
        }

        string ITypedList.GetListName(PropertyDescriptor[] listAccessors)
        {
            return dataSource.Band.Key ?? string.Empty;
        }

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return sorted; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return sortProperty; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return sortDirection; }
        }

        protected override void ApplySortCore(PropertyDescriptor property, ListSortDirection direction)
        {
            IComparer comparer = Comparer.Default;
            Comparison<object> compare = (a, b) =>
            {
                if (a == null || b == null)
                    return a == null ? (b == null ? 0 : -1) : 1;
                if (a is IComparable && a.GetType() == b.GetType())
                    return comparer.Compare(a, b);
                return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
            };
            List<UltraDataRow> ordered = Items.OrderBy(row => property.GetValue(row), Comparer<object>.Create(compare)).ToList();
            if (direction == ListSortDirection.Descending)
                ordered.Reverse();
            for (int i = 0; i < ordered.Count; i++)
                Items[i] = ordered[i];
            sortProperty = property;
            sortDirection = direction;
            sorted = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            sorted = false;
            sortProperty = null;
        }

        /// <summary>
        /// One band column seen as a property of the rows.
        /// </summary>
        private class CellPropertyDescriptor : PropertyDescriptor
        {
            private readonly UltraDataRowsCollection rows;
            private readonly UltraDataColumn column;
            private readonly int index;

            public CellPropertyDescriptor(UltraDataRowsCollection rows, UltraDataColumn column, int index)
                : base(column.Key, null)
            {
                this.rows = rows;
                this.column = column;
                this.index = index;
            }

            public override Type ComponentType
            {
                get { return typeof(UltraDataRow); }
            }

            public override Type PropertyType
            {
                get { return column.DataType ?? typeof(object); }
            }

            public override bool IsReadOnly
            {
                get { return false; }
            }

            public override object GetValue(object component)
            {
                return ((UltraDataRow)component).GetValue(index);
            }

            public override void SetValue(object component, object value)
            {
                UltraDataRow row = (UltraDataRow)component;
                row.SetValue(index, value);
                rows.OnCellEdited(row, column, value);
                OnValueChanged(component, EventArgs.Empty);
            }

            public override bool CanResetValue(object component)
            {
                return false;
            }

            public override void ResetValue(object component)
            {
            }

            public override bool ShouldSerializeValue(object component)
            {
                return false;
            }
        }
    }

    public class CellDataUpdatedEventArgs : EventArgs
    {
        public CellDataUpdatedEventArgs(UltraDataRow row, UltraDataColumn column, object newValue)
        {
            Row = row;
            Column = column;
            NewValue = newValue;
        }

        public UltraDataRow Row { get; private set; }

        public UltraDataColumn Column { get; private set; }

        public object NewValue { get; private set; }
    }

    public delegate void CellDataUpdatedEventHandler(object sender, CellDataUpdatedEventArgs e);
}
