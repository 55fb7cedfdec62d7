/*
 * Edits one dashboard layout inside a non-modal popup window opened through Show, which attaches
 * the editor to the layout and sets the shared EditableControl.DesignTime flag for as long as the
 * window is open. A tree view mirrors the layout's items, and a property grid edits whichever item
 * is selected, either from the tree or from the layout's own ItemSelected event. Toolbar and
 * context-menu commands act on mCurrentDashboard, and the layout's ItemsChanged event rebuilds the
 * tree. New, open and close all pass through TestModifiedBeforeAction, so unsaved edits can be
 * saved first. Saving over an existing file first copies it to a hidden backup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WelmeBex.Controls;
using WelmeBex.Interfaces;
using App.Options;

namespace WelmeBex.OBD2.Applications
{
    using WelmeBex.OBD2.Applications.Properties;
    public partial class DashboardEditor : UserControl, IHasDisplayOptions
    {
        #region Static stuff
        
        public static readonly String DashExtension;
        /// <summary>
        /// For an extension of ".ext" this yields "Dashboard files (*.ext)|*.ext", where the part
        /// before the bar is the label and the part after is the file dialog's pattern.
        /// </summary>
        public static String DashboardFileFilter { get { return String.Format("Dashboard files (*{0})|*{0}", DashExtension); } }
        public static String DashboardDirectory
        {
            // Creates the folder under the documents path whenever it is missing, so every caller,
            // including the open and save dialogs and GetAllDashboardFiles, can rely on it
            // existing.
            get
            {
                var directory = Path.Combine(App.Options.MainForm.UserDocumentsDirectory, Resources.AppDirectoryName);
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                return directory;
            }
        }

        /// <summary>
        /// Prototype items, built once per application domain. They are used only for their
        /// ItemName and the type of their Control, and their order sets the order of the Add Item
        /// menus.
        /// </summary>
        private static readonly IDashboardItem[] mDashboardControls;
        static DashboardEditor()
        {
            DashExtension = Resources.DashboardFileExtension;
            // A null entry becomes a separator in both Add Item menus. A non-null entry becomes a
            // menu entry whose text is also its key in mMappings, so two items with the same
            // ItemName would make the constructor throw.
            // The items are the dashboard widgets of App.Options: dial gauge, linear gauge, power
            // bar, digital readout, touch-tune value; text label, picture; trip meter and fuel
            // panel.
            mDashboardControls = new IDashboardItem[]
            {
                new App.Options.GaugePanel(),
                new App.Options.LinearGaugeControl(),
                new App.Options.PowerBarControl(),
                new App.Options.ReadoutPanel(),
                new App.Options.NumericValueEditor(),
                null,
                new App.Options.LabelControl(),
                new App.Options.GaugeControl(),
                null,
                new App.Options.TitledControlContainer(),
                new App.Options.FontPanel(),
            };
        }

        internal static void Show(IContext context, App.Options.DashboardsPage layout)
        {
            // While DesignTime is true this call does nothing, so only one editor window can be
            // open at a time.
            if (!EditableControl.DesignTime)
            {
                var form = new PopupDialogForm(false);
                var sub = new DashboardEditor();
                sub.AttachToLayout(context, layout.DashboardLayout, layout);
                form.SetUserControl(sub);
                form.Show(context.WindowManager.TopLevelForm);
                // The handler runs after the window is gone: DesignTime is cleared, the user may
                // still save but cannot cancel, and the layout is refreshed to show the final
                // state.
                form.FormClosed += delegate
                {
                    try
                    {
                        EditableControl.DesignTime = false;
                        if (sub.mCurrentDashboard != null)
                        {
                            sub.mCurrentDashboard.ItemSelected -= sub.DashboardItemSelected;
                            sub.mCurrentDashboard.ItemsChanged -= sub.DashboardItemsChanged;
                            sub.TestModifiedBeforeAction(false);
                            sub.mCurrentDashboard.Refresh();
                        }
                    }
                    catch (Exception ex)
                    {
                        sub.DisplayError(ex);
                    }
                };
                // Set only after the window has been shown and the close handler has been
                // attached.
                EditableControl.DesignTime = true;
            }
        }
        #endregion
        /// <summary>
        /// Maps a menu entry's text to the control type that AddItemClicked instantiates.
        /// </summary>
        private readonly Dictionary<String, Type> mMappings = new Dictionary<string, Type>();
        private DashboardLayout mCurrentDashboard;
        /// <summary>
        /// Taken from the context in AttachToLayout. The toolbar handlers call ClearError on it, so
        /// the editor must be attached before use.
        /// </summary>
        private IErrorDisplay _display;
        /// <summary>
        /// Told first about every replacement layout, in NewDash.
        /// </summary>
        private App.Options.DashboardsPage mCurrentLayout;
        /// <summary>
        /// Chooses the scope of the arrow buttons. It starts as true and is flipped by ToggleState.
        /// </summary>
        private bool mFocusedOnly = true;
        public DashboardEditor()
        {
            InitializeComponent();
            foreach (IDashboardItem item in mDashboardControls)
            {
                if (item == null)
                {
                    this.addItemToolStripMenuItem.DropDownItems.Add(new ToolStripSeparator());
                    this.addItemToolStripButton.DropDownItems.Add(new ToolStripSeparator());
                }
                else
                {
                    // Both Add Item menus get the same entries and share one handler, which finds
                    // the type to create from the clicked entry's text.
                    this.addItemToolStripMenuItem.DropDownItems.Add(item.Title, null, this.AddItemClicked);
                    this.addItemToolStripButton.DropDownItems.Add(item.Title, null, this.AddItemClicked);
                    this.mMappings.Add(item.Title, item.OwnerControl.GetType());
                }
            }
            propertyGrid1.PropertyValueChanged += this.PropertyValueChanged;
            // Selecting a tree node is routed to the TreeViewEventArgs overload, which focuses the
            // item's control rather than marking anything modified.
            treeView1.AfterSelect += this.PropertyValueChanged;

        }
        private void AttachToLayout(IContext context, DashboardLayout layout, App.Options.DashboardsPage changer)
        {
            _display = context.StatusDisplay;
            mCurrentLayout = changer;
            this.mCurrentDashboard = layout;
            // A null layout is allowed. The tree is then just cleared, and the menu check marks
            // keep their current state.
            if (this.mCurrentDashboard != null)
            {
                this.mCurrentDashboard.ItemSelected += this.DashboardItemSelected;
                this.mCurrentDashboard.ItemsChanged += this.DashboardItemsChanged;
                // Setting Checked raises CheckedChanged, which writes the same value back to the
                // layout. The aspect-ratio entry is wired to Click instead, so setting it here
                // raises nothing.
                autoScaleToolStripMenuItem.Checked = this.mCurrentDashboard.AutoScale;
                maintainAspectRatioToolStripMenuItem.Checked = this.mCurrentDashboard.MaintainAspectRatio;
            }
            UpdateList();
        }
        private void DisplayError(Exception ex)
        {
            _display.DisplayError(ex);
        }

        private void DisplayError(Control control)
        {
            if (control is Form)
            {
                (control as Form).Close();
            }
            else
            {
                DisplayError(control.Parent);
            }
        }
        #region Toolbar stuff
        private void SaveDash()
        {
            var saveFileDialog = new SaveFileDialog();
            try
            {
                if (!String.IsNullOrEmpty(this.mCurrentDashboard.FileName))
                {
                    saveFileDialog.InitialDirectory = Path.GetDirectoryName(this.mCurrentDashboard.FileName);
                    saveFileDialog.FileName = Path.GetFileName(this.mCurrentDashboard.FileName);
                }
                else
                {
                    saveFileDialog.InitialDirectory = DashboardDirectory;
                    saveFileDialog.FileName = Resources.DefaultDashboardFileName;

                }
                saveFileDialog.DefaultExt = DashExtension;
                saveFileDialog.Filter = DashboardFileFilter;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Before an existing file is overwritten, its current contents are copied to a
                    // backup path, made by formatting a resource string with the chosen file name,
                    // and the copy is marked hidden.
                    if (File.Exists(saveFileDialog.FileName))
                    {
                        String preexist = String.Format(Resources.OverwriteMessage, saveFileDialog.FileName);
                        // Any earlier backup is deleted rather than copied over, because it was
                        // left hidden and Windows refuses to overwrite a hidden file.
                        if (File.Exists(preexist))
                        {
                            File.Delete(preexist);
                        }
                        File.Copy(saveFileDialog.FileName, preexist, true);
                        var info = new FileInfo(preexist);
                        info.Attributes = info.Attributes | FileAttributes.Hidden;
                    }
                    // When the dialog is cancelled, nothing is written and no backup is made.
                    this.mCurrentDashboard.Save(saveFileDialog.FileName);
                }
            }
            finally
            {
                if (saveFileDialog != null)
                {
                    saveFileDialog.Dispose();
                }
            }
        }
        private void NewDash(DashboardLayout newLayout)
        {
            // The changer is updated before the editor switches over, so the layout window shows
            // the new dashboard.
            mCurrentLayout.SetDashboard(newLayout);
            if (this.mCurrentDashboard != null)
            {
                // The old layout's events are detached so they no longer rebuild this editor's
                // tree or grid.
                this.mCurrentDashboard.ItemSelected -= this.DashboardItemSelected;
                this.mCurrentDashboard.ItemsChanged -= this.DashboardItemsChanged;
            }
            this.mCurrentDashboard = newLayout;
            this.mCurrentDashboard.ItemSelected += this.DashboardItemSelected;
            this.mCurrentDashboard.ItemsChanged += this.DashboardItemsChanged;
            // Cleared because the grid may still hold an item belonging to the replaced layout.
            this.propertyGrid1.SelectedObject = null;
            autoScaleToolStripMenuItem.Checked = this.mCurrentDashboard.AutoScale;
            maintainAspectRatioToolStripMenuItem.Checked = this.mCurrentDashboard.MaintainAspectRatio;
            UpdateList();
        }
        /// <summary>
        /// Returns true only when the user chooses Cancel, and the caller must then abort. Choosing
        /// Yes runs SaveDash; if its file dialog is then dismissed, false is still returned and the
        /// caller goes ahead.
        /// </summary>
        private Boolean TestModifiedBeforeAction(Boolean cancelButton)
        {
            var cancel = false;
            if (this.mCurrentDashboard != null && this.mCurrentDashboard.Modified)
            {
                MessageBoxButtons buttons;
                if (cancelButton)
                {
                    // Cancel is offered only where the action can still be stopped. The close
                    // handler passes false because the window is already closed.
                    buttons = MessageBoxButtons.YesNoCancel;
                }
                else
                {
                    buttons = MessageBoxButtons.YesNo;
                }
                var result = MessageBox.Show(this, Resources.SaveDashboardMessage, Resources.SaveDashboardCaption, buttons);
                if (result == DialogResult.Yes)
                {
                    this.SaveDash();
                }
                else if (result == DialogResult.Cancel)
                {
                    cancel = true;
                }
            }
            return cancel;
        }
        /// <summary>
        /// Rebuilds the whole tree from the current layout, with AddNodes starting at the root.
        /// Layout is suspended during the rebuild to avoid a redraw per node.
        /// </summary>
        private void UpdateList()
        {
            this.treeView1.SuspendLayout();
            try
            {
                try
                {
                    // This may run against a tree that has already been disposed. That exception
                    // is ignored, and the
                    // rebuild goes on only while a layout is attached.
                    this.treeView1.Nodes.Clear();
                }
                catch (ObjectDisposedException)
                {
                }
                if (this.mCurrentDashboard != null)
                {
                    this.AddNodes(null, this.mCurrentDashboard);
                    this.treeView1.ExpandAll();
                }
            }
            finally
            {
                this.treeView1.ResumeLayout();
            }
        }

        /// <summary>
        /// Adds a Dashboard node for the layout, with one node per item (text: the item's title,
        /// tag: the item), under the given node or as a root when it is null.
        /// </summary>
        private void AddNodes(TreeNode parent, DashboardLayout layout)
        {
            TreeNode dashboardNode = new TreeNode(Resources.DashboardText);
            dashboardNode.Tag = layout;
            foreach (IDashboardItem item in layout.Items)
            {
                TreeNode itemNode = new TreeNode(item.Title);
                itemNode.Tag = item;
                dashboardNode.Nodes.Add(itemNode);
            }
            if (parent == null)
            {
                this.treeView1.Nodes.Add(dashboardNode);
            }
            else
            {
                parent.Nodes.Add(dashboardNode);
            }
        }

        public static DashFileInfo[] GetAllDashboardFiles()
        {
            var files = new List<DashFileInfo>();
            // The search pattern is built by formatting a resource wildcard with the extension. An
            // empty folder yields an empty array rather than null.
            var directoryFiles = Directory.GetFiles(DashboardEditor.DashboardDirectory, String.Format(Resources.DashboardFileWildcard, DashboardEditor.DashExtension));
            if (directoryFiles != null && directoryFiles.Length > 0)
            {
                foreach (String file in directoryFiles)
                {
                    files.Add(new DashFileInfo(file));
                }
            }
            return files.ToArray();
        }
        #endregion
        #region Event handlers

        private void DashboardItemsChanged(Object sender, EventArgs e)
        {
            try
            {
                this.UpdateList();
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }
        private void DashboardItemSelected(Object sender, ItemEventArgs e)
        {
            try
            {
                // Only the direct children of the first root node are searched, and a node matches
                // when its Tag is the same object as the event's DashboardItem.
                if(this.treeView1.Nodes.Count>0)
                {
                    foreach (TreeNode node in this.treeView1.Nodes[0].Nodes)
                    {
                        if (node.Tag == e.DashboardItem)
                        {
                            this.treeView1.SelectedNode = node;
                            break;
                        }
                    }
                }
                try
                {
                    // The grid is given the event's Item, which need not be the same object as the
                    // DashboardItem used to find the node.
                    this.propertyGrid1.SelectedObject = e.Item;
                }
                catch (System.NullReferenceException)
                {
                }
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }

        }
        private void NewDash(Object sender, EventArgs e)
        {
            try
            {
                _display.ClearError();
                if (this.TestModifiedBeforeAction(true)) { return; }
                this.NewDash(new DashboardLayout());
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        private void SaveClick(Object sender, EventArgs e)
        {
            try
            {
                _display.ClearError();
                this.SaveDash();
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        private void OpenDash(Object sender, EventArgs e)
        {
            try
            {
                _display.ClearError();
                // The open dialog is shown only after the unsaved-changes prompt, so choosing
                // Cancel there leaves the current dashboard in place.
                if (this.TestModifiedBeforeAction(true)) { return; }
                var openFileDialog = new OpenFileDialog();
                try
                {
                    openFileDialog.InitialDirectory = DashboardEditor.DashboardDirectory;
                    openFileDialog.FileName = Resources.DefaultDashboardFileName;

                    openFileDialog.DefaultExt = DashboardEditor.DashExtension;
                    openFileDialog.Filter = DashboardEditor.DashboardFileFilter;
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // If Load throws, the exception is shown through the status display and
                        // the current dashboard stays attached.
                        this.NewDash(DashboardLayout.Load(openFileDialog.FileName));
                    }
                }
                finally
                {
                    if (openFileDialog != null)
                    {
                        openFileDialog.Dispose();
                    }
                }
                this.UpdateList();
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        private void PropertyValueChanged(Object sender, PropertyValueChangedEventArgs e)
        {
            try
            {
                // Edits made in the grid change the item object directly. Setting Modified here
                // makes the next new, open or close ask about saving.
                this.mCurrentDashboard.Modified = true;
                this.UpdateList();
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }
        
        private void PropertyValueChanged(Object sender, TreeViewEventArgs e)
        {
            try
            {
                // The root and any other node whose Tag is not an item are ignored.
                var item = e.Node.Tag as IDashboardItem;
                if (item != null)
                {
                    item.OwnerControl.Focus();
                }
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        private void DotNodeMouseClick(Object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // The event's coordinates are relative to the tree, so they are converted to
                    // screen coordinates for the context menu.
                    Point menuPoint = this.treeView1.PointToScreen(new Point(e.X, e.Y));
                    if (e.Node.Tag is IDashboardItem)
                    {
                        // A right-click does not select a node by itself, so the clicked node is
                        // selected first. Delete, Bring to Front, Send to Back and Clone all act
                        // on SelectedNode.
                        this.treeView1.SelectedNode = e.Node;
                        contextMenuStrip1.Show(menuPoint);
                    }
                    else if (e.Node.Text.Equals(Resources.DashboardText))
                    {
                        this.treeView1.SelectedNode = e.Node;
                        contextMenuStrip2.Show(menuPoint);
                    }
                }
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        private void DeleteClicked(Object sender, EventArgs e)
        {
            try
            {
                if (this.treeView1.SelectedNode != null)
                {
                    // Uses the item held in the selected node's Tag. Any tree rebuild is left to
                    // the layout's ItemsChanged event.
                    this.mCurrentDashboard.Remove(this.treeView1.SelectedNode.Tag as IDashboardItem);
                }
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }
        private void BringToFrontClicked(Object sender, EventArgs e)
        {
            try
            {
                if (this.treeView1.SelectedNode != null)
                {
                    this.mCurrentDashboard.BringToFront(this.treeView1.SelectedNode.Tag as IDashboardItem);
                }
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        private void SendToBackClicked(Object sender, EventArgs e)
        {
            try
            {
                if (this.treeView1.SelectedNode != null)
                {
                    this.mCurrentDashboard.SendToBack(this.treeView1.SelectedNode.Tag as IDashboardItem);
                }
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }
        private void CloneClicked(Object sender, EventArgs e)
        {
            try
            {
                if (this.treeView1.SelectedNode != null)
                {
                    this.mCurrentDashboard.Clone(this.treeView1.SelectedNode.Tag as IDashboardItem);
                }
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }
        private void ImageSetupClick(Object sender, EventArgs e)
        {
            try
            {
                // The dialog receives copies of the three image settings. They are written back
                // only on OK, so cancelling leaves the layout unchanged, and the using block
                // disposes the dialog either way.
                using (var setup = new PopupDialogForm())
                {
                    var control = new ImageSetup();
                    control.ImageLayout = this.mCurrentDashboard.ImageLayout;
                    control.ImageFileName = this.mCurrentDashboard.ImageFileName;
                    control.ImageStorageFormat = this.mCurrentDashboard.ImageStorageFormat;
                    setup.SetUserControl(control);
                    if (setup.ShowDialog(this) == DialogResult.OK)
                    {
                        this.mCurrentDashboard.ImageLayout = control.ImageLayout;
                        this.mCurrentDashboard.ImageFileName = control.ImageFileName;
                        this.mCurrentDashboard.ImageStorageFormat = control.ImageStorageFormat;
                    }
                }
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        private void AddItemClicked(Object sender, EventArgs e)
        {
            try
            {
                var itemClicked = sender as ToolStripItem;
                if (itemClicked != null && this.mMappings.ContainsKey(itemClicked.Text))
                {
                    // The stored type is the Control type of the prototype, and CreateInstance
                    // needs it to have a public parameterless constructor. Each click creates a
                    // fresh instance and never reuses the prototype.
                    this.mCurrentDashboard.Add(Activator.CreateInstance(this.mMappings[itemClicked.Text]) as IDashboardItem);
                }
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        private void AutoScaleCheckedChanged(Object sender, EventArgs e)
        {
            try
            {
                // Also runs when code sets Checked, as AttachToLayout and NewDash do.
                this.mCurrentDashboard.AutoScale = autoScaleToolStripMenuItem.Checked;
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        private void AspectRatioCheckedChanged(Object sender, EventArgs e)
        {
            try
            {
                // Wired to Click with CheckOnClick, so Checked has already been toggled when this
                // reads it.
                this.mCurrentDashboard.MaintainAspectRatio = this.maintainAspectRatioToolStripMenuItem.Checked;
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }
        private void DownClicked(Object sender, EventArgs e)
        {
            try
            {
                // mFocusedOnly is passed on, so one click moves either the focused item or every
                // item, depending on the mode ToggleState last set.
                if (this.mCurrentDashboard != null)
                    this.mCurrentDashboard.MoveAll(Direction.Down, this.mFocusedOnly);
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }

        }

        private void UpClicked(Object sender, EventArgs e)
        {
            try
            {
                if (this.mCurrentDashboard != null)
                    this.mCurrentDashboard.MoveAll(Direction.Up, this.mFocusedOnly);
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        private void LeftClicked(Object sender, EventArgs e)
        {
            try
            {
                if (this.mCurrentDashboard != null)
                    this.mCurrentDashboard.MoveAll(Direction.Left, this.mFocusedOnly);
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }
        private void RightClicked(Object sender, EventArgs e)
        {
            try
            {
                if (this.mCurrentDashboard != null)
                    this.mCurrentDashboard.MoveAll(Direction.Right, this.mFocusedOnly);
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        private void BiggerClicked(Object sender, EventArgs e)
        {

            try
            {
                // Grows by a step of +1, while SmallerClicked passes -1. Unlike the arrow buttons,
                // it ignores mFocusedOnly.
                if (this.mCurrentDashboard != null)
                    this.mCurrentDashboard.Scale(1);
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        private void SmallerClicked(Object sender, EventArgs e)
        {
            try
            {
                if (this.mCurrentDashboard != null)
                    this.mCurrentDashboard.Scale(-1);
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }
        private void ToggleState(Object sender, EventArgs e)
        {
            try
            {
                // The button shows the mode the next click switches to. Starting from true, one
                // click sets false and the text becomes FocusedText, and a second click restores
                // true with AllText.
                this.mFocusedOnly = !this.mFocusedOnly;
                this.moveItemButton.Text = (this.mFocusedOnly) ? Resources.AllText : Resources.FocusedText;
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }
        #endregion
        #region IHasDisplayOptions Members

        /// <summary>
        /// The title and icon returned here are provided to the host through IHasDisplayOptions.
        /// </summary>
        public String TitleText
        {
            get
            {
                return Resources.DashboardEditorCaption;
            }
        }

        public Icon Icon
        {
            get
            {
                return Resources.DashboardEditor;
            }
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            // The components container owns both context menus, because the designer created them
            // with it, so they are disposed here together with the form's controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
