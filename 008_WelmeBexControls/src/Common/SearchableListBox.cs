namespace WelmeBex.Controls.Common
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Resources.General;

    /// <summary>
    ///     A <see cref="ListBox" /> with searchable items.
    /// </summary>
    public class SearchableListBox : UserControl
    {
        /// <summary>
        /// Master list of every added item, whether or not it matches the current filter;
        /// refiltering always rebuilds the visible list from here.
        /// </summary>
        private readonly List<object> _allItems = new List<object>();
        private IContainer _components;
        private EmptyTextBox _filterTextBox;

        private ListBox _listBox;

        /// <summary>
        ///     Constructor.
        /// </summary>
        public SearchableListBox()
        {
            InitializeComponent();
            // Overrides the placeholder text set by the designer code, so the localized string is
            // the one shown.
            _filterTextBox.EmptyText = Strings.TypeSearchHereText;
        }

        ///<summary>
        ///     <see cref="ListBox" /> that is displayed with matches for the
        ///     user's search criteria.
        ///</summary>
        public ListBox UnderlyingListBox
        {
            get { return _listBox; }
        }

        ///<summary>
        ///     Shows and hides the search box of <see cref="SearchableListBox" />.
        ///</summary>
        public bool SearchBoxVisible
        {
            get { return _filterTextBox.Visible; }
            set { _filterTextBox.Visible = value; }
        }

        ///<summary>
        ///     Gets the selected items from <see cref="UnderlyingListBox" />.
        ///</summary>
        public ListBox.SelectedObjectCollection SelectedItems
        {
            get { return _listBox.SelectedItems; }
        }

        /// <summary>
        ///     Clears <see cref="UnderlyingListBox" /> and empties the
        ///     collection of items.
        /// </summary>
        public void Clear()
        {
            _allItems.Clear();
            _listBox.Items.Clear();
        }

        /// <summary>
        ///     Ensures <see cref="SearchableListBox" />'s data doesn't get
        ///     refreshed until it is told to do so. Allows the user to add a
        ///     bunch of items to <see cref="SearchableListBox" /> and then refresh
        ///     giving better performance.
        /// </summary>
        public void BeginUpdate()
        {
            _listBox.BeginUpdate();
        }

        /// <summary>
        ///     Allows added items to the collection and refreshes
        ///     <see cref="SearchableListBox" /> can update at anytime.
        /// </summary>
        public void EndUpdate()
        {
            _listBox.EndUpdate();
        }

        /// <summary>
        ///     Adds an item to the collection of items in <see cref="SearchableListBox" />.
        /// </summary>
        /// <param name="item"></param>
        public void AddItem(object item)
        {
            _allItems.Add(item);

            // A new item is only shown if it matches the filter already typed, so adding items
            // while a search is active keeps the view consistent.
            if (PassesCriteria(item.ToString()))
            {
                _listBox.Items.Add(item);
            }
        }

        private bool PassesCriteria(string item)
        {
            // The filter box's Text reads as empty while the placeholder is showing, so the
            // placeholder never filters anything. Matching is a case-insensitive substring test,
            // e.g. "ab" matches "xABy".
            return string.IsNullOrEmpty(_filterTextBox.Text) ||
                item.ToString().ToLower().Contains(
                    _filterTextBox.Text.ToLower());
        }

        private void OnFilterTextBoxTextChanged(object sender, EventArgs e)
        {
            // Clears and re-adds in one batch so the list does not repaint once per item; the
            // finally block keeps the batch from staying open if ToString throws.
            _listBox.BeginUpdate();
            try
            {
                _listBox.Items.Clear();
                foreach (var item in _allItems)
                {
                    if (PassesCriteria(item.ToString()))
                    {
                        _listBox.Items.Add(item);
                    }
                }
            }
            finally
            {
                _listBox.EndUpdate();
            }
        }

        private void OnListBoxDoubleClick(object sender, MouseEventArgs e)
        {
            object item = null;
            var index = 0;
            // Finds the item under the cursor by hit-testing each item's rectangle rather than
            // using the selection, so double-clicking empty space below the last item raises
            // nothing.
            foreach (var o in _listBox.Items)
            {
                if (_listBox.GetItemRectangle(index).Contains(e.Location))
                {
                    item = o;
                    break;
                }

                index++;
            }

            // A null result means no item was under the cursor, so no event is raised.
            if (item != null)
            {
                OnListBoxItemDoubleClicked(new ListBoxItemEventArgs(item));
            }
        }

        /// <summary>
        ///     Raised when a <see cref="ListBox" /> item is double clicked.
        /// </summary>
        public event EventHandler<ListBoxItemEventArgs> ItemDoubleClicked;

        /// <summary>
        ///     Raises the list item double clicked event.
        /// </summary>
        /// <param name="e"></param>
        protected void OnListBoxItemDoubleClicked(ListBoxItemEventArgs e)
        {
            // Copies the delegate first so a handler unsubscribing between the null check and the
            // call cannot cause a null invocation.
            var handler = ItemDoubleClicked;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        ///     Releases the unmanaged resources used by <see cref="UserControl" />
        ///     and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        ///     true to release both managed and unmanaged resources; false to release only unmanaged
        ///     resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && _components != null)
            {
                _components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            _filterTextBox = new EmptyTextBox();
            _listBox = new ListBox();
            SuspendLayout();
            // 
            // filterTextBox
            // 
            this._filterTextBox.Dock = DockStyle.Top;
            this._filterTextBox.EmptyText = "Type Search Here";
            this._filterTextBox.ForeColor = System.Drawing.Color.Silver;
            this._filterTextBox.Location = new System.Drawing.Point(0, 0);
            this._filterTextBox.Name = "filterTextBox";
            this._filterTextBox.Size = new System.Drawing.Size(255, 20);
            this._filterTextBox.TabIndex = 0;
            this._filterTextBox.TextChanged += OnFilterTextBoxTextChanged;
            // 
            // listBox
            // 
            this._listBox.Dock = DockStyle.Fill;
            this._listBox.FormattingEnabled = true;
            this._listBox.Location = new System.Drawing.Point(0, 20);
            this._listBox.Name = "listBox";
            this._listBox.Size = new System.Drawing.Size(255, 186);
            this._listBox.TabIndex = 1;
            this._listBox.MouseDoubleClick += OnListBoxDoubleClick;
            // 
            // SearchableListBox
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(this._listBox);
            Controls.Add(this._filterTextBox);
            Name = "SearchableListBox";
            Size = new System.Drawing.Size(255, 208);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }

    /// <summary>
    /// Event args for any event that handles a mouse double click on an item from <see cref="SearchableListBox"/>.
    /// </summary>
    public class ListBoxItemEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor that specifies the item that was double clicked on.
        /// </summary>
        /// <param name="item"></param>
        public ListBoxItemEventArgs(object item)
        {
            Item = item;
        }

        /// <summary>
        /// Item that was double clicked
        /// </summary>
        public object Item { get; private set; }
    }
}
