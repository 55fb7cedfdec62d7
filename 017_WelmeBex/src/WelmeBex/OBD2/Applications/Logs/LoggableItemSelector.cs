/*
 * Lets the user pick diagnostic readings to log from four tabbed lists and hands the choice back
 * as LoggableItem objects. The constructor sorts the lists, shows their search boxes and routes
 * every list's double-click to one handler. Initialize must be called next with a context, because
 * filling the list reads the scan tool through it. Initialize caches the connected vehicle's
 * supported readings, and PopulateLists uses that cache and the two display flags to rebuild the
 * first list. Callers read the choice with GetSelectedItems or listen to
 * LoggableItemDoubleClicked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using WelmeBex;
using WelmeBex.Controls.Common;
using WelmeBex.OBD2;
using WelmeBex.Utilities;
using WelmeBex.Interfaces;

namespace WelmeBex.OBD2.Applications.Logs
{
    using WelmeBex.OBD2.Applications.Properties;
    public partial class LoggableItemSelector : UserControl, IHasDisplayOptions
    {
        /// <summary>
        /// Stays null until Initialize runs while the scan tool is connected; while it is null, no
        /// filtering by support is done.
        /// </summary>
        private List<PID> _supportedPids;
        /// <summary>
        /// Picks whether the first list is filled from the numeric readings or from all readings.
        /// </summary>
        private bool _showNumericPidsOnly;
        private IContext _context;
        private bool _showSupportedPIDsOnly = true;

        public LoggableItemSelector()
        {
            InitializeComponent();

            // do this in code, as doing it on the designed 
            // messes with the designer
            _numericList.UnderlyingListBox.Sorted = true;
            _allList.UnderlyingListBox.Sorted = true;
            _pidSelectorList.UnderlyingListBox.Sorted = true;

            // These override the designer's false values, so the search boxes show at run time.
            _numericList.SearchBoxVisible = true;
            _pidSelectorList.SearchBoxVisible = true;
            _allList.SearchBoxVisible = true;

            // All four lists share one handler, which turns the clicked item into a LoggableItem
            // before raising the event.
            _numericList.ItemDoubleClicked += ItemDoubleClicked;
            _allList.ItemDoubleClicked += ItemDoubleClicked;
            _userPIDList.ItemDoubleClicked += ItemDoubleClicked;
            _pidSelectorList.ItemDoubleClicked += ItemDoubleClicked;
        }

        internal bool ShowSupportedPIDsOnly
        {
            get { return _showSupportedPIDsOnly; }
            set
            {
                // Setting the same value does nothing. A real change rebuilds the list at once, so
                // it needs the context that Initialize supplies.
                if (_showSupportedPIDsOnly != value)
                {
                    _showSupportedPIDsOnly = value;
                    PopulateLists();
                }
            }
        }

        internal bool MultiSelect
        {
            // Reads the first list only; the setter keeps the first two lists in step.
            get { return _numericList.UnderlyingListBox.SelectionMode != SelectionMode.One; }
            set
            {
                // MultiSimple toggles each item on click without Ctrl or Shift. The user-defined
                // and selector lists keep their own modes.
                SelectionMode val = value ? SelectionMode.MultiSimple : SelectionMode.One;
                _numericList.UnderlyingListBox.SelectionMode = val;
                _allList.UnderlyingListBox.SelectionMode = val;
            }
        }

        public void Initialize(IContext context)
        {
            // Defaults to listing numeric readings only.
            Initialize(context, true);
        }

        public void Initialize(IContext context, bool numericPidsOnly)
        {
            _context = context;
            _showNumericPidsOnly = numericPidsOnly;
            // When there is no connection, the supported cache is left as it was.
            if (_context.ScanTool.Connected)
            {
                InitializeWarnings(_context.ScanTool.GetSupportedPIDs());
            }
            PopulateLists();
            _userPIDList.Init(context, true);
            _userPIDList.RefreshDisplay(false);
        }

        private void InitializeWarnings(PID[] supportedPids)
        {
            // Copied into a list so PopulateLists can test membership with Contains.
            _supportedPids = new List<PID>(supportedPids);
        }

        private void PopulateLists()
        {
            // EndUpdate sits in finally so the list is not left frozen if the scan tool throws
            // while it is being filled.
            _numericList.BeginUpdate();
            try
            {
                _numericList.Clear();
                IEnumerable<PID> pids;
                if (_showNumericPidsOnly)
                {
                    pids = _context.ScanTool.GetNumericPIDs();
                }
                else
                {
                    pids = _context.ScanTool.GetAllPIDs();
                }

                foreach (PID pid in pids)
                {
                    // An item is shown when no supported cache exists, when filtering is off, or
                    // when the vehicle reports it. For example, with filtering on and a cache of
                    // three readings, at most those three appear.
                    if ((_supportedPids == null) || (!_showSupportedPIDsOnly) ||
                        _supportedPids.Contains(pid))
                    {
                        _numericList.AddItem(new PIDLoggableItem(pid));
                    }
                }
            }
            finally
            {
                _numericList.EndUpdate();
            }
        }

        private void OnError(Exception ex)
        {
            MessageBox.Show(this, ex.Message, 
                Resources.ErrorCaption, MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }

        internal LoggableItem[] GetSelectedItems()
        {
            SearchableListBox listbox = null;
            // The tab index decides the source: 0 is numeric, 1 is all, 2 is user-defined, and any
            // other index is the selector list.
            if (_listboxTab.SelectedIndex == 0)
            {
                listbox = _numericList;
            }
            else if (_listboxTab.SelectedIndex == 1)
            {
                listbox = _allList;
            }
            else if (_listboxTab.SelectedIndex == 2)
            {
                // The user-defined list gives at most one selection, wrapped in a single-element array.
                if (_userPIDList.SelectedItem == null)
                {
                    return new LoggableItem[0];
                }
                return new LoggableItem[] { new UserPIDLoggableItem(_userPIDList.SelectedItem) };
            }
            else
            {
                listbox = _pidSelectorList;
            }

            List<LoggableItem> items = new List<LoggableItem>(listbox.SelectedItems.Count);
            // Each selected object is cast to LoggableItem; an empty selection gives an empty
            // array.
            foreach (LoggableItem item in listbox.SelectedItems)
            {
                items.Add(item);
            }
            return items.ToArray();
        }

        private void ItemDoubleClicked(object sender, ListBoxItemEventArgs e)
        {
            try
            {
                LoggableItem li = null;
                // Only LoggableItem and UserPID items raise the event; any other item is ignored.
                if (e.Item is LoggableItem)
                {
                    li = (LoggableItem) e.Item;
                }
                else if (e.Item is UserPID)
                {
                    li = new UserPIDLoggableItem((UserPID) e.Item);
                }
                if (li != null)
                {
                    OnLoggableItemDoubleClicked(new LoggableItemEventArgs(li));
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown by event subscribers also end up here and are shown in a
                // message box instead of propagating.
                OnError(ex);
            }
        }

        internal event EventHandler<LoggableItemEventArgs> LoggableItemDoubleClicked;

        protected void OnLoggableItemDoubleClicked(LoggableItemEventArgs e)
        {
            if (LoggableItemDoubleClicked != null)
            {
                LoggableItemDoubleClicked(this, e);
            }
        }

        public System.Drawing.Icon Icon
        {
            // No icon is offered to the display host.
            get { return null; }
        }

        public string TitleText
        {
            get { return Resources.PIDSelectorText; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
			base.Dispose(disposing);
        }
    }

    public class LoggableItemEventArgs : EventArgs
    {
        public LoggableItemEventArgs(LoggableItem item)
        {
            // The item is set once here and cannot be changed afterwards.
            Item = item;
        }

        public LoggableItem Item { get; private set; }
    }
}
