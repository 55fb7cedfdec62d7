/*
 * Shows the user's custom PIDs from UserPIDManager in a details ListView, keeping only those that
 * pass three combo filters (type, category, manufacturer), and lets the host react to selection
 * changes and double-clicks. Init must run once after construction: it stores the UI context used
 * for error display, fills the type combo, populates the other filters and only then wires their
 * change handlers. Each filter change calls RefreshDisplay, which rebuilds the list from scratch,
 * tags each row with its UserPID and re-sorts it. A double-click is hit-tested against the rows
 * and raises ItemDoubleClicked with that PID, and exceptions in the handlers go to the context's
 * status display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelmeBex.Controls.Common;
using WelmeBex.Interfaces;

namespace WelmeBex.OBD2.Applications
{
    public partial class UserDefinedPIDList : UserControl
    {

        #region Members

        /// <summary>
        /// The context menu for the user-defined PID collection grid view
        /// </summary>
        private IContext m_UserPidItemContext;

        /// <summary>
        /// Whether this item should function as a selection control
        /// </summary>
        private bool m_IsSelectionControl;

        #endregion

        #region Events

        /// <summary>
        /// Occurs when the selected index in the user-defined PID list is changed
        /// </summary>
        internal event EventHandler SelectionChanged
        {
            add
            {
                // Subscriptions go straight to the ListView's SelectedIndexChanged, so handlers
                // receive the ListView as sender, not this control.
                m_UserPidItems.SelectedIndexChanged += value;
            }
            remove
            {
                m_UserPidItems.SelectedIndexChanged -= value;
            }
        }

        /// <summary>
        /// An event for the user-defined item double clicked event
        /// </summary>
        public event EventHandler<ListBoxItemEventArgs> ItemDoubleClicked;

        /// <summary>
        /// An event method for the user-defined item double clicked event
        /// </summary>
        /// <param name="e">The application-defined object representing the event</param>
        protected void OnDoubleClick(ListBoxItemEventArgs e)
        {
            // Copying the delegate to a local means a subscriber removed between the null check
            // and the call cannot cause a NullReferenceException.
            EventHandler<ListBoxItemEventArgs> handler = ItemDoubleClicked;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Gets the selected user-defined extended PID from the list control
        /// </summary>
        internal UserPID SelectedItem
        {
            get
            {
                // MultiSelect is off in the designer, so at most one row is selected. With none
                // selected, or a row whose Tag is not a UserPID, null is returned.
                if (m_UserPidItems.SelectedItems.Count == 1)
                {
                    return m_UserPidItems.SelectedItems[0].Tag as UserPID;
                }

                return null;
            }
        }

        #endregion


        /// <summary>
        /// A control for displaying the user defined extended PIDs
        /// </summary>
        public UserDefinedPIDList()
        {
            InitializeComponent();

            // Only the double-click is hooked here; the filter combo handlers wait until Init.
            m_UserPidItems.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(UserPidItems_MouseDoubleClick);
        }

        /// <summary>
        /// Allows internal code to init the control
        /// </summary>
        internal void Init(IContext uiContext, bool isSelectionControl)
        {
            // DisplayError reads StatusDisplay from this context, so every error path, including
            // the double-click handler wired in the constructor, depends on Init having run.
            m_UserPidItemContext = uiContext;
            m_IsSelectionControl = isSelectionControl;

            // Set up the filter combo boxes
            this.m_PidTypeCombo.BeginUpdate();
            // Index 0 means no type filter. Indices 1 and 2 must keep this order because
            // RefreshDisplay maps 1 to AdvancedUserPID and 2 to CombinationUserPID.
            this.m_PidTypeCombo.Items.Add(WelmeBex.OBD2.Applications.Properties.Resources.AllText);
            this.m_PidTypeCombo.Items.Add(WelmeBex.Resources.ResourceUtilities.GetDescription(UserPidType.AdvancedUserPid));
            this.m_PidTypeCombo.Items.Add(WelmeBex.Resources.ResourceUtilities.GetDescription(UserPidType.CombinationPid));
            this.m_PidTypeCombo.EndUpdate();
            this.m_PidTypeCombo.SelectedIndex = 0;

            // Populate the corresponding controls
            RefreshDisplayCategories();
            RefreshDisplayManufacturers();

            // Hook up the filter combo boxes
            this.m_PidTypeCombo.SelectedIndexChanged += new System.EventHandler(m_PidType_SelectedIndexChanged);
            this.m_CategoryCombo.SelectedIndexChanged += new System.EventHandler(m_Category_SelectedIndexChanged);
            this.m_ManufacturerCombo.SelectedIndexChanged += new System.EventHandler(m_Manufacturer_SelectedIndexChanged);
        }

        /// <summary>
        /// Fills the category filter: "all" first, then each category the user PIDs have, once.
        /// The category chosen before stays chosen while some PID still has it.
        /// </summary>
        private void RefreshDisplayCategories()
        {
            RefreshFilterCombo(m_CategoryCombo, UserPIDManager.GetPIDs().Select(pid => pid.Category));
        }

        /// <summary>
        /// Fills the manufacturer filter the same way, from the advanced user PIDs.
        /// </summary>
        private void RefreshDisplayManufacturers()
        {
            RefreshFilterCombo(m_ManufacturerCombo, UserPIDManager.GetPIDs().OfType<AdvancedUserPID>().Select(pid => pid.Manufacturer));
        }

        private static void RefreshFilterCombo(ComboBox combo, IEnumerable<string> values)
        {
            object selected = combo.SelectedItem;
            combo.BeginUpdate();
            try
            {
                combo.Items.Clear();
                combo.Items.Add(WelmeBex.OBD2.Applications.Properties.Resources.AllText);
                foreach (string value in values.Where(value => !string.IsNullOrEmpty(value)).Distinct().OrderBy(value => value))
                    combo.Items.Add(value);
                int index = selected == null ? 0 : combo.Items.IndexOf(selected);
                combo.SelectedIndex = index < 0 ? 0 : index;
            }
            finally
            {
                combo.EndUpdate();
            }
        }

        /// <summary>
        /// Reloads and displays the list of user-defined extended PIDs in the ListView
        /// </summary>
        internal void RefreshDisplay(bool refreshFilterCombos)
        {
            //
            // IMPORTANT: This must be called before the refresh to display the available filters
            // post upload or post download. Otherwise, the user can end up with an empty
            // list of user PIDs and the control combos will be empty...
            // 
            if (refreshFilterCombos)
            {
                RefreshDisplayCategories();
                RefreshDisplayManufacturers();
            }

            // BeginUpdate pairs with EndUpdate in the finally block, so redrawing resumes even if
            // GetPIDs or a filter throws; the exception then reaches the calling handler.
            m_UserPidItems.BeginUpdate();
            try
            {
                m_UserPidItems.Items.Clear();

                foreach (UserPID userPid in UserPIDManager.GetPIDs())
                {
                    // The user PID must conform to the minimum requirements
                    // No need to check the active state for combo user PIDs
                    // since they are explicitly selected individually in
                    // the combination PID editor form already
                    if (m_IsSelectionControl || userPid is CombinationUserPID || userPid.IsActive)
                    {
                        // Every PID gets here when m_IsSelectionControl is true. Otherwise an
                        // inactive non-combination PID is skipped, and every CombinationUserPID,
                        // active or not, gets here.
                        bool add = true;

                        // Apply the visual filters
                        if (m_PidTypeCombo.SelectedIndex == 1)
                        {
                            add = userPid is AdvancedUserPID;
                        }
                        else if (m_PidTypeCombo.SelectedIndex == 2)
                        {
                            add = userPid is CombinationUserPID;
                        }

                        if (add)
                        {
                            // Index 0 in the category and manufacturer combos means no filter. The
                            // category test assigns add instead of combining it, which gives the
                            // right result only because add is true on entry to this block.
                            if (m_CategoryCombo.SelectedIndex > 0)
                            {
                                add = (userPid.Category == m_CategoryCombo.SelectedItem.ToString());
                            }

                            // Example: with a manufacturer selected, an AdvancedUserPID keeps its
                            // category result only if its Manufacturer text also matches, via &=.
                            // A CombinationUserPID has no manufacturer, so it is always dropped.
                            if (m_ManufacturerCombo.SelectedIndex > 0)
                            {
                                if (userPid is AdvancedUserPID)
                                {
                                    add &= (  
                                            ((AdvancedUserPID)userPid).Manufacturer == 
                                            m_ManufacturerCombo.SelectedItem.ToString());
                                }
                                else
                                {
                                    add = false;
                                }
                            }

                            if (add)
                            {
                                // A PID that is neither subclass keeps empty type and manufacturer
                                // cells, and combination PIDs always show an empty manufacturer.
                                string pidType = string.Empty;
                                string manufacturer = string.Empty;
                                
                                if (userPid is AdvancedUserPID)
                                {
                                    pidType = WelmeBex.Resources.ResourceUtilities.GetDescription(UserPidType.AdvancedUserPid);
                                    manufacturer = ((AdvancedUserPID)userPid).Manufacturer;
                                }
                                else if (userPid is CombinationUserPID)
                                {
                                    pidType = WelmeBex.Resources.ResourceUtilities.GetDescription(UserPidType.CombinationPid);
                                }

                                // Populate into array to avoid prolonged ListView load time
                                ListViewItem item = new ListViewItem(new string[]
                                {
                                userPid.Name,
                                pidType,
                                userPid.Category,
                                manufacturer
                                });

                                // The cell order must match the designer's column order: Name,
                                // Type, Category, Manufacturer. The Tag holds the UserPID so
                                // SelectedItem and the double-click handler can return the object
                                // itself rather than its text.
                                item.Tag = userPid;

                                m_UserPidItems.Items.Add(item);
                            }
                        }
                    }
                }              
            }
            finally
            {
                //Force the list to sort ascending on refreshing
                m_UserPidItems.Sorting = SortOrder.Ascending;
                // Sort compares each row's first cell, so the list is ordered by name. It also
                // runs after an exception, on whatever rows were added before it.
                m_UserPidItems.Sort();
                m_UserPidItems.EndUpdate();
            }
        }

        /// <summary>
        /// Displays error information to the user
        /// </summary>
        private void DisplayError(Exception x)
        {
            // Every event handler here routes its exception through this, so a failed refresh or
            // click appears in the status display instead of propagating out of the event.
            m_UserPidItemContext.StatusDisplay.DisplayError(x);
        }

        #region Filter control events

        private void m_PidType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A type change passes true, so the category and manufacturer combos are refilled
                // before the list is rebuilt.
                RefreshDisplay(true);
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        private void m_Category_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Category and manufacturer changes rebuild only the list and leave the filter
                // combos as they are.
                RefreshDisplay(false);
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        private void m_Manufacturer_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                RefreshDisplay(false);
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        #endregion

        #region Item double clicked event

        /// <summary>
        /// Handles the mouse double click event for ListView.
        /// The method is needed since the selected index changed event
        /// is fired when an item is double-clicked.  Instead of firing the index
        /// changed event twice, it was easier to just listen for double-click.
        /// </summary>
        /// <param name="sender">The object that sent this event</param>
        /// <param name="e">The event arguments</param>
        private void UserPidItems_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                ListViewItem clickedItem = null;

                // Find out which item was double clicked
                foreach (ListViewItem item in (m_UserPidItems.Items))
                {
                    // GetItemRect returns each row's bounds in client coordinates, the same space
                    // as e.Location, so the first row containing the point is the one clicked. A
                    // double-click on empty space leaves clickedItem null and raises nothing.
                    Rectangle rect = m_UserPidItems.GetItemRect(item.Index);
                    if (rect.Contains(e.Location))
                    {
                        clickedItem = item;
                        break;
                    }
                }

                // Fire item doubled clicked event
                if ((clickedItem != null) && (clickedItem.Tag != null))
                {
                    // The Tag is the UserPID stored in RefreshDisplay, handed to subscribers
                    // inside ListBoxItemEventArgs.
                    OnDoubleClick(new ListBoxItemEventArgs(clickedItem.Tag));
                }
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        #endregion


        /// <summary>
        /// Releases the resources used by the control.
        /// </summary>
        /// <param name="disposing">Whether managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // Valid... if the control was created, the Dispose method will be called and the null will be caught
            if (disposing && (components != null))
            {
                // components holds the designer-created non-control components. The child controls
                // are disposed by base.Dispose.
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
