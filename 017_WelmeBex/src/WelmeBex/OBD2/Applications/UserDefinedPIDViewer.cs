/*
 * Shows the user-defined PIDs in a list under a toolbar and runs add, edit, delete, import and
 * export against UserPIDManager. The designer code creates every control and wires the toolbar
 * clicks, and the constructor then fills the list and subscribes to its selection and double-click
 * events. Adding and editing share one routine that picks an editor by PID type and either applies
 * the result to the existing PID or adds a new one. Every handler catches its own exceptions and
 * sends them to the context's status display, and each change to the stored PIDs is followed by a
 * list refresh on most paths.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using WelmeBex.Controls.Common;
using WelmeBex.Interfaces;

namespace WelmeBex.OBD2.Applications
    {
    using WelmeBex.OBD2.Applications.Properties;
    public partial class UserDefinedPIDViewer : UserControl, IHasDisplayOptions
        {
        /// <summary>
        /// Shared with the list, the editors and the importer, and used to report every error
        /// caught by the handlers.
        /// </summary>
        private IContext context_ = null;
        private System.ComponentModel.IContainer components_ = null;
        private ToolStripContainer container_;
        private ToolStrip toolStrip_;
        private ToolStripButton toolStripAdd_;
        private ToolStripButton toolStripDelete_;
        private ToolStripSeparator toolStripSeparator1_;
        private ToolStripButton toolStripEdit_;
        private ToolStripSeparator toolStripSeparator2_;
        private ToolStripButton toolStripImport_;
        private ToolStripButton toolStripExport_;
        /// <summary>
        /// The two dialogs are created once and reused, so settings put on them persist from one
        /// click to the next.
        /// </summary>
        private FolderBrowserDialog folderBrowser_;
        private OpenFileDialog dialogImportPID_;
        private UserDefinedPIDList pidList_;

        private const string PidFileNameExtension = UserPIDManager.PidFileExtension;

        /// <summary>
        /// The import dialog's filter; the PID file extension goes into the placeholder.
        /// </summary>
        private const string PidSearchFilterFormatSpecifier = "PidSearchFilterFormatSpecifier|*.{0}";

        public UserDefinedPIDViewer(IContext context)
            {
            // Must run first, because pidList_ and the toolbar buttons are only created inside
            // InitializeComponent.
            InitializeComponent();
            context_ = context;

            pidList_.Init(context, true);
            // The handlers are attached after this first refresh, so a selection event raised
            // during it does not reach OnSelectedIndexChanged.
            RefreshView();

            // hook up event handling
            pidList_.SelectionChanged += OnSelectedIndexChanged;
            pidList_.ItemDoubleClicked += OnItemDoubleClicked;
            }

        #region Control

        public System.Drawing.Icon Icon
            {
            // Always null, so no icon is supplied through IHasDisplayOptions.
            get { return null; }
            }

        public string TitleText
            {
            get { return Resources.UserDefinedPIDViewerCaption; }
            }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
            {
            if (disposing && components_ != null)
                {
                components_.Dispose();
                }
            base.Dispose(disposing);
            }

        /// <summary>
        /// Each control is built before layout is suspended, and its text, size and placement come
        /// from the resource file under its field name; the toolbar buttons' Click events are bound
        /// here, not in the constructor.
        /// </summary>
        void InitializeComponent()
            {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserDefinedPIDViewer));
            this.container_ = new System.Windows.Forms.ToolStripContainer();
            this.pidList_ = new UserDefinedPIDList();
            this.toolStrip_ = new System.Windows.Forms.ToolStrip();
            this.toolStripAdd_ = new System.Windows.Forms.ToolStripButton();
            this.toolStripDelete_ = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1_ = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripEdit_ = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2_ = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripImport_ = new System.Windows.Forms.ToolStripButton();
            this.toolStripExport_ = new System.Windows.Forms.ToolStripButton();
            this.folderBrowser_ = new System.Windows.Forms.FolderBrowserDialog();
            this.dialogImportPID_ = new System.Windows.Forms.OpenFileDialog();
            this.container_.ContentPanel.SuspendLayout();
            this.container_.TopToolStripPanel.SuspendLayout();
            this.container_.SuspendLayout();
            this.toolStrip_.SuspendLayout();
            this.SuspendLayout();
            // 
            // container_.ContentPanel
            // 
            this.container_.ContentPanel.Controls.Add(this.pidList_);
            resources.ApplyResources(this.container_.ContentPanel, "container_.ContentPanel");
            // 
            // container_
            // 
            resources.ApplyResources(this.container_, "container_");
            this.container_.Name = "container_";
            // 
            // container_.TopToolStripPanel
            // 
            this.container_.TopToolStripPanel.Controls.Add(this.toolStrip_);
            // 
            // pidList_
            // 
            resources.ApplyResources(this.pidList_, "pidList_");
            this.pidList_.Name = "pidList_";
            // 
            // toolStrip_
            // 
            resources.ApplyResources(this.toolStrip_, "toolStrip_");
            this.toolStrip_.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripAdd_,
            this.toolStripDelete_,
            this.toolStripSeparator1_,
            this.toolStripEdit_,
            this.toolStripSeparator2_,
            this.toolStripImport_,
            this.toolStripExport_});
            this.toolStrip_.Name = "toolStrip_";
            this.toolStrip_.Stretch = true;
            // 
            // toolStripAdd_
            // 
            this.toolStripAdd_.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Add16x16;
            resources.ApplyResources(this.toolStripAdd_, "toolStripAdd_");
            this.toolStripAdd_.Name = "toolStripAdd_";
            this.toolStripAdd_.Click += new System.EventHandler(this.OnAddItem);
            // 
            // toolStripDelete_
            // 
            resources.ApplyResources(this.toolStripDelete_, "toolStripDelete_");
            this.toolStripDelete_.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Delete16x16;
            this.toolStripDelete_.Name = "toolStripDelete_";
            this.toolStripDelete_.Click += new System.EventHandler(this.OnDeleteItem);
            // 
            // toolStripSeparator1_
            // 
            this.toolStripSeparator1_.Name = "toolStripSeparator1_";
            resources.ApplyResources(this.toolStripSeparator1_, "toolStripSeparator1_");
            // 
            // toolStripEdit_
            // 
            resources.ApplyResources(this.toolStripEdit_, "toolStripEdit_");
            this.toolStripEdit_.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Edit16x16;
            this.toolStripEdit_.Name = "toolStripEdit_";
            this.toolStripEdit_.Click += new System.EventHandler(this.OnEditItem);
            // 
            // toolStripSeparator2_
            // 
            this.toolStripSeparator2_.Name = "toolStripSeparator2_";
            resources.ApplyResources(this.toolStripSeparator2_, "toolStripSeparator2_");
            // 
            // toolStripImport_
            // 
            this.toolStripImport_.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Import16x16;
            resources.ApplyResources(this.toolStripImport_, "toolStripImport_");
            this.toolStripImport_.Name = "toolStripImport_";
            this.toolStripImport_.Click += new System.EventHandler(this.OnImportItem);
            // 
            // toolStripExport_
            // 
            resources.ApplyResources(this.toolStripExport_, "toolStripExport_");
            this.toolStripExport_.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Export16x16;
            this.toolStripExport_.Name = "toolStripExport_";
            this.toolStripExport_.Click += new System.EventHandler(this.OnExportItem);
            // 
            // UserDefinedPIDViewer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.container_);
            this.Name = "UserDefinedPIDViewer";
            this.container_.ContentPanel.ResumeLayout(false);
            this.container_.TopToolStripPanel.ResumeLayout(false);
            this.container_.TopToolStripPanel.PerformLayout();
            this.container_.ResumeLayout(false);
            this.container_.PerformLayout();
            this.toolStrip_.ResumeLayout(false);
            this.toolStrip_.PerformLayout();
            this.ResumeLayout(false);

            }

        #endregion

        #endregion


        #region Implementation details

        void InternalDisplayError(Exception ex)
            {
            // Every event handler funnels its exceptions here, so none of them escapes to the
            // Windows Forms message loop.
            context_.StatusDisplay.DisplayError(ex);
            }

        // Display the edit UI for the specified User PID.
        // If 'pid' is null, assume the user is adding a new PID.
        void EditUserDefinedPID(UserPID pid)
            {
            // Set on every path that goes on to the editor; the only other path returns early.
            UserPidType pidType;
            if (pid != null)
                {
                // Any existing PID that is not a CombinationUserPID is edited with the advanced
                // editor.
                if (pid is CombinationUserPID)
                    {
                    pidType = UserPidType.CombinationPid;
                    }
                else
                    {
                    pidType = UserPidType.AdvancedUserPid;
                    }
                }
            else
                {
                // A new PID needs its type chosen first; cancelling this selector ends the whole
                // add with nothing changed.
                using (PopupDialogForm dialog = new PopupDialogForm())
                    {
                    UserPIDTypeSelector typeSelector = new UserPIDTypeSelector();
                    dialog.SetUserControl(typeSelector);
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        {
                        pidType = typeSelector.UserPidType;
                        }
                    else
                        {
                        // user canceled
                        return;
                        }
                    }
                }
            // we now know the type of pid that needs to be displayed
            // as well as the previous pid (if any).
            using (PopupDialogForm dialog = new PopupDialogForm())
                {
                Control control;
                if (pidType == UserPidType.CombinationPid)
                    {
                    UserDefinedPIDEditor editor = new UserDefinedPIDEditor();
                    editor.Initialize(context_, pid as CombinationUserPID);
                    control = editor;
                    }
                else
                    {
                    AdvancedUserPIDEditor editor = new AdvancedUserPIDEditor();
                    // The as cast passes null when the PID is not an AdvancedUserPID, the same
                    // value a new PID gets.
                    editor.Initialize(context_, pid as AdvancedUserPID);
                    control = editor;
                    }
                dialog.SetUserControl(control);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                    // Both editors give their result through IEditableUserPID; a null result,
                    // from fields that make no PID, changes nothing.
                    IEditableUserPID newPid = control as IEditableUserPID;
                    if (newPid != null)
                        {
                        UserPID toApply = newPid.UserPID;
                        if (toApply != null)
                            {
                            // An edit copies the new values into the existing object and saves it,
                            // while an add hands the new object to the manager.
                            if (pid != null)
                                {
                                pid.Apply(toApply);
                                UserPIDManager.Save(pid);
                                }
                            else
                                {
                                UserPIDManager.AddUserDefinedPID(toApply);
                                }
                            // The list is refreshed only when a PID was actually applied or added.
                            RefreshView();
                            }
                        }
                    }
                }
            }

        void RefreshView()
            {
            pidList_.RefreshDisplay(true);
            }

        void EditSelectedItem()
            {
            // Nothing is done when there is no selection, so the Edit button and a double-click on
            // empty space are both harmless.
            UserPID selected = pidList_.SelectedItem;
            if (selected != null)
                {
                EditUserDefinedPID(selected);
                }
            }

        #endregion

        #region Event Handlers

        // event handlers
        private void OnAddItem(object sender, EventArgs e)
            {
            try
                {
                EditUserDefinedPID(null);
                }
            catch (Exception ex)
                {
                InternalDisplayError(ex);
                }
            }

        private void OnDeleteItem(object sender, EventArgs e)
            {
            try
                {
                UserPID selectedPid = pidList_.SelectedItem;
                if (selectedPid != null)
                    {
                    // Nothing is removed unless the user answers Yes.
                    DialogResult response = MessageBox.Show(this, Resources.DeleteSelectedItemMessage,
                        Resources.DeleteDashboardControlCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (response == DialogResult.Yes)
                        {
                        UserPIDManager.RemoveUserDefinedPID(selectedPid);
                        RefreshView();
                        }
                    }
                }
            catch (Exception ex)
                {
                InternalDisplayError(ex);
                }
            }

        private void OnEditItem(object sender, EventArgs e)
            {
            try
                {
                EditSelectedItem();
                }
            catch (Exception ex)
                {
                InternalDisplayError(ex);
                }
            }

        private void OnSelectedIndexChanged(object sender, EventArgs e)
            {
            try
                {
                // Delete, Edit and Export are all enabled exactly when an item is selected,
                // because Export copies Delete's new state.
                toolStripDelete_.Enabled = toolStripEdit_.Enabled = (pidList_.SelectedItem != null);
                toolStripExport_.Enabled = toolStripDelete_.Enabled;
                }
            catch (Exception ex)
                {
                InternalDisplayError(ex);
                }
            }

        private void OnItemDoubleClicked(object sender, ListBoxItemEventArgs e)
            {
            try
                {
                EditSelectedItem();
                }
            catch (Exception ex)
                {
                InternalDisplayError(ex);
                }
            }

        private void OnImportItem(object sender, EventArgs e)
            {
            try
                {
                using (PopupDialogForm dialog = new PopupDialogForm())
                    {
                    UserDefinedPIDImporter importer = new UserDefinedPIDImporter();
                    importer.Initialize(context_);
                    dialog.SetUserControl(importer);
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        {
                        // The importer's chosen option picks the branch, and any other value makes
                        // OK do nothing.
                        ImportOptions option = importer.ImportOption;
                        if (option == ImportOptions.ImportPredefined)
                            {
                            // import from system pids
                            foreach (AdvancedUserPID standardPid in importer.PidsToImport)
                                {
                                // Predefined PIDs that already match an existing one are skipped
                                // without a prompt, unlike the file import below.
                                if (UserPIDManager.IsUserPIDUnique(standardPid as UserPID))
                                    {
                                    // Each new PID is added and saved, and the list is refreshed
                                    // after every one rather than once at the end.
                                    UserPIDManager.AddUserDefinedPID(standardPid);
                                    UserPIDManager.Save(standardPid);
                                    RefreshView();
                                    }
                                }
                            }
                        else if (option == ImportOptions.ImportFile)
                            {
                            // Only filled in when empty, so a folder already set on the reused
                            // dialog is kept; the first import starts on the desktop.
                            if (string.IsNullOrEmpty(dialogImportPID_.InitialDirectory)) 
                                {
                                dialogImportPID_.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                                }
                            dialogImportPID_.DefaultExt = PidFileNameExtension;
                            // The filter is built by inserting the PID file extension into the
                            // format string, so only files of that extension are offered.
                            dialogImportPID_.Filter = string.Format(PidSearchFilterFormatSpecifier, PidFileNameExtension);
                            if (dialogImportPID_.ShowDialog(this) == DialogResult.OK)
                                {
                                // import from file
                                UserPID pid = UserPIDManager.Load(dialogImportPID_.FileName);
                                // When Load returns null, the import ends quietly.
                                if (pid != null)
                                    {
                                    // take action based on whether the pid already exists
                                    if (UserPIDManager.IsUserPIDUnique(pid))
                                        {
                                        UserPIDManager.AddUserDefinedPID(pid);
                                        RefreshView();
                                        }
                                    else if (DialogResult.Yes == MessageBox.Show(this, Resources.OverwriteExistingUserDefinedPIDMessage,
                                        Resources.OverwriteQuestion, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                        {
                                        // overwrite the old one
                                        UserPID pidToOverwrite = UserPIDManager.GetMatchingPID(pid);
                                        // The matched object keeps its identity and takes the
                                        // loaded values, then is saved.
                                        pidToOverwrite.Apply(pid);
                                        UserPIDManager.Save(pidToOverwrite);
                                        RefreshView();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            catch (Exception ex)
                {
                InternalDisplayError(ex);
                }
            }

        private void OnExportItem(object sender, EventArgs e)
            {
            try
                {
                // Export needs both a selection and a chosen folder; cancelling the folder browser
                // exports nothing.
                UserPID selectedPid = pidList_.SelectedItem;
                if (selectedPid != null)
                    {
                    if (DialogResult.OK == folderBrowser_.ShowDialog(this))
                        {
                        // export the file to the specified path
                        UserPIDManager.ExportUserDefinedPID(selectedPid, folderBrowser_.SelectedPath);
                        }
                    }
                }
            catch (Exception ex)
                {
                InternalDisplayError(ex);
                }
            }

        #endregion
        }
    }
