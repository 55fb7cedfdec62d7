/*
 * Hosts a searchable list of diagnostic parameters and gives back the single chosen entry to a
 * hosting dialog. A caller runs Initialize with the application context, which may fetch the
 * vehicle's supported parameters from a connected scan tool and then fills the list. The filter
 * menu item's click handler and Initialize both go through _updatePIDList, which clears and
 * refills the list inside a begin/end update pair. A double-click sets the parent form's result to
 * OK, and the caller then reads SelectedItem.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelmeBex.Interfaces;
using WelmeBex.Controls.Common;

namespace WelmeBex.OBD2.Applications
{
    public class PIDSelector : System.Windows.Forms.UserControl, IHasDisplayOptions
    {
        #region Fields

        /// <summary>
        /// Filled only by setSupportedPIDs, and read by _updatePIDList when it lists supported
        /// parameters; empty until then, as when the scan tool is not connected.
        /// </summary>
        private List<PID> supportedPIDs = new List<PID>();
        private IContext _applicationContext;
        private bool _showAdvancedUserPids;
        /// <summary>
        /// The entry chosen in the list, kept when it is chosen: the list's own selection is gone
        /// once the dialog has closed or the search box has refilled the list.
        /// </summary>
        private PID chosenPID;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private WelmeBex.Controls.Common.SearchableListBox searchableListBox1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton filterDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem filterMenuItem;

        #endregion

        public PIDSelector ()
        {
            InitializeComponent ();
           // Single selection: the entry chosen is the one SelectedItem gives back.
           searchableListBox1.UnderlyingListBox.SelectionMode = SelectionMode.One;
           searchableListBox1.UnderlyingListBox.SelectedIndexChanged += (sender, e) => chosenPID = (PID)searchableListBox1.UnderlyingListBox.SelectedItem ?? chosenPID;
            

        }

        #region Properties

        /// <summary>
        /// Returns null when nothing was chosen; otherwise the chosen entry, a supported, SAE or
        /// user-defined PID, as a loggable item.
        /// </summary>
        internal Utilities.PIDLoggableItem SelectedItem
        {
            get
            {
                return chosenPID == null ? null : new Utilities.PIDLoggableItem (chosenPID);
            }
        }

        #endregion

        #region Methods


        /// <summary>
        /// The flag is stored before any query. The scan tool is asked for its supported parameters
        /// only when it is connected and advanced user parameters are not requested. In every other
        /// case the list keeps whatever setSupportedPIDs last stored.
        /// </summary>
        public void Initialize (IContext context, bool showAdvancedUserPids)
        {
            this._applicationContext = context;
            this._showAdvancedUserPids = showAdvancedUserPids;

            if (this._applicationContext.ScanTool.Connected && !showAdvancedUserPids)
            {
                this.setSupportedPIDs (this._applicationContext.ScanTool.GetSupportedPIDs ());
            }
            this._updatePIDList ();
        }

        private void _updatePIDList ()
        {
            try
            {
                // EndUpdate sits in the finally block, so the list box resumes drawing even when
                // filling throws part way through.
                this.searchableListBox1.BeginUpdate ();
                this.searchableListBox1.Clear ();

             
                
              
                // The checked path lists the stored supported parameters, then the user-defined
                // ones from UserPIDManager, in that order.
                if (this.filterMenuItem.Checked)
                {
                    for (int i = 0; i < this.supportedPIDs.Count; ++i)
                    {
                        this.searchableListBox1.AddItem (this.supportedPIDs [i]);
                    }
                    foreach (UserPID userPid in UserPIDManager.GetPIDs ())
                    {
                        this.searchableListBox1.AddItem(userPid);
                    }
                }
                else
                {
                    foreach (PID p in PID.AllPIDs)
                    {
                        this.searchableListBox1.AddItem (p);
                    }

                    foreach (UserPID userPid in UserPIDManager.GetPIDs())
                    {
                        this.searchableListBox1.AddItem(userPid);
                    }
                }
            }
            finally
            {
                this.searchableListBox1.EndUpdate ();
            }
        }

        /// <summary>
        /// Copies the array into a new list, so later changes to the caller's array do not change
        /// what is listed. A null array makes the List constructor throw ArgumentNullException.
        /// </summary>
        public void setSupportedPIDs (PID [] pids)
        {
            this.supportedPIDs = new List<PID> (pids);
        }

        /// <summary>
        /// Setting DialogResult on a modal parent form closes it, so the caller can read
        /// SelectedItem. Any exception, for example when the control has no parent form, is
        /// swallowed.
        /// </summary>
        private void _itemDoubleClicked (object sender, ListBoxItemEventArgs e)
        {
            try
            {
                this.ParentForm.DialogResult = DialogResult.OK;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// CheckOnClick has already flipped the item's check state before this handler runs. Errors
        /// from the rebuild are swallowed, so a failed refill leaves the list as EndUpdate left it.
        /// </summary>
        private void filterMenuItem_Click (object sender, EventArgs e)
        {
            try
            {
                this._updatePIDList ();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A null Icon means the panel supplies no icon of its own for display.
        /// </summary>
        public System.Drawing.Icon Icon
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The title comes from the resource file, so it follows the resources' localisation.
        /// </summary>
        public string TitleText
        {
            get
            {
                return Properties.Resources.PIDSelectorText;
            }
        }

        /// <summary>
        /// Disposes designer-owned components only when called from Dispose(), not from
        /// finalisation.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        private void InitializeComponent ()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (PIDSelector));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer ();
            this.searchableListBox1 = new WelmeBex.Controls.Common.SearchableListBox ();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip ();
            this.filterDropDownButton = new System.Windows.Forms.ToolStripDropDownButton ();
            this.filterMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
            // Layout is suspended on every container while children and resources are applied, and
            // resumed in the same nesting at the end.
            this.toolStripContainer1.ContentPanel.SuspendLayout ();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout ();
            this.toolStripContainer1.SuspendLayout ();
            this.toolStrip1.SuspendLayout ();
            this.SuspendLayout ();
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add (this.searchableListBox1);
            resources.ApplyResources (this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            resources.ApplyResources (this.toolStripContainer1, "toolStripContainer1");
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.TopToolStripPanel.Controls.Add (this.toolStrip1);
            // 
            // searchableListBox1
            // 
            resources.ApplyResources (this.searchableListBox1, "searchableListBox1");
            this.searchableListBox1.Name = "searchableListBox1";
            this.searchableListBox1.SearchBoxVisible = true;
            this.searchableListBox1.ItemDoubleClicked += new System.EventHandler<ListBoxItemEventArgs> (this._itemDoubleClicked);
            // 
            // toolStrip1
            // 
            resources.ApplyResources (this.toolStrip1, "toolStrip1");
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange (new System.Windows.Forms.ToolStripItem [] { this.filterDropDownButton });
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Stretch = true;
            // 
            // filterDropDownButton
            // 
            this.filterDropDownButton.DropDownItems.AddRange (new System.Windows.Forms.ToolStripItem [] { this.filterMenuItem });
            this.filterDropDownButton.Image = Properties.Resources.Filter16x16;
            resources.ApplyResources (this.filterDropDownButton, "filterDropDownButton");
            this.filterDropDownButton.Name = "filterDropDownButton";
            // 
            // filterMenuItem
            // 
            this.filterMenuItem.Checked = true;
            this.filterMenuItem.CheckOnClick = true;
            this.filterMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.filterMenuItem.Name = "filterMenuItem";
            resources.ApplyResources (this.filterMenuItem, "filterMenuItem");
            // Wiring Click here means every toggle of the filter rebuilds the list through
            // _updatePIDList.
            this.filterMenuItem.Click += new System.EventHandler (this.filterMenuItem_Click);
            // 
            // PIDSelector
            // 
            resources.ApplyResources (this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add (this.toolStripContainer1);
            this.Name = "PIDSelector";
            this.toolStripContainer1.ContentPanel.ResumeLayout (false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout (false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout ();
            this.toolStripContainer1.ResumeLayout (false);
            this.toolStripContainer1.PerformLayout ();
            this.toolStrip1.ResumeLayout (false);
            this.toolStrip1.PerformLayout ();
            this.ResumeLayout (false);
        }

        #endregion
    }
}
