/*
 * Keeps a sensor calibration table that lives on the scan tool, reached through the run-time
 * context, and shows its entries in a grid through a binding source. Initialize must run first,
 * because every folder, settings path and table access reads the stored context. At startup,
 * LoadSettings reads an XML settings file to restore the enabled flag and reopen the last table
 * file. New, Open and Add all go through the ActiveCalibrationTable setter, which swaps the tool's
 * table and rebuilds the grid rows, while Delete edits the table and the binding source side by
 * side. New, Open and closing with OK first ask whether to save a modified table, and the file
 * name box shows the table's file name plus a modified suffix.
 */
using WelmeBex.Interfaces;
namespace WelmeBex.OBD2.Applications
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using WelmeBex;
    using WelmeBex.Utilities;
    using WelmeBex.OBD2;
    using WelmeBex.OBD2.Applications.Properties;

    public partial class SensorCalibration : UserControl, IHasDisplayOptions, IValidateClose 
    {
        private const string fileVersion = "1.00";
        private const string calFileExtension = "cal";
        /// <summary>
        /// Built once from resource text in the form description|*.extension; the Open and Save As
        /// dialogs both use it, so both list only calibration files.
        /// </summary>
        private static readonly string calFileFilter = string.Format("{0}|*.{1}", Resources.CalFiles, Resources.CalFileExt);

        /// <summary>
        /// Set only by Initialize; every property below dereferences it, so touching those
        /// properties before Initialize throws NullReferenceException.
        /// </summary>
        private IContext context;
        private bool loading;

        /// <summary>
        /// Initializes a new instance of the <see cref="SensorCalibration"/> class.
        /// </summary>
        public SensorCalibration()
        {
            this.InitializeComponent();
            // Fires after each rebind of the grid, such as the ones the ActiveCalibrationTable
            // setter causes, which is when a modified table's name gets its suffix.
            this.gridData.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.OnDataBindingComplete);
        }

        /// <summary>
        /// Calibration folder under the user's documents path, created on first read so that the
        /// dialogs and the default new-table path point at a folder that exists.
        /// </summary>
        private string CalFileFolder
        {
            get
            {
                string folderPath = Path.Combine(this.context.MyDocumentsPath, Resources.CalFileFolder);
                DirectoryInfo di = new DirectoryInfo(folderPath);

                if (!di.Exists)
                {
                    di.Create();
                }

                return folderPath;
            }
        }

        /// <summary>
        /// The settings folder is created on every read, so callers only need to check whether the
        /// file itself exists.
        /// </summary>
        private string SettingsFilePath
        {
            get
            {
                string folderPath = Path.Combine(this.context.ApplicationDataDirectory, Resources.SettingsFolder);

                FileUtility.CreateDirectory(folderPath);
                return Path.Combine(folderPath, "SensorCalibration.xml");
            }
        }

        /// <summary>
        /// The scan tool holds the table; this property only mirrors it into the grid.
        /// </summary>
        private PIDCalibrationTable ActiveCalibrationTable
        {
            get
            {
                return this.context.ScanTool.CalibrationTable;
            }

            // Suspending binding while clearing and refilling keeps the grid from reacting row by
            // row; setting null leaves the grid empty.
            set
            {
                this.context.ScanTool.CalibrationTable = value;
                this.bindingSource.SuspendBinding();
                this.bindingSource.Clear();

                // Read back from the scan tool rather than taken from value, so the grid shows
                // exactly what the tool now holds.
                PIDCalibrationTable table = this.context.ScanTool.CalibrationTable;

                if (table != null)
                {
                    foreach (PIDCalibrationEntry entry in table)
                    {
                        this.bindingSource.Add(entry);
                    }
                }

                this.bindingSource.ResumeBinding();
            }
        }

        /// <summary>
        /// The table can be changed only while calibration is on: adding and the grid follow the
        /// flag, and deleting also needs a selected row.
        /// </summary>
        private void EnableControls()
        {
            bool enabled = this.CalibrationEnabled;
            this.addToolStripButton.Enabled = enabled;
            this.gridData.Enabled = enabled;
            this.deleteToolStripButton.Enabled = enabled && this.gridData.SelectedRows.Count > 0;
        }

        private bool CalibrationEnabled
        {
            get
            {
                return this.context.ScanTool.CalibrationEnabled;
            }

            set
            {
                // Skips all work when the value is unchanged, so setting the same flag again
                // neither touches the menu check nor calls EnableControls.
                if (this.context.ScanTool.CalibrationEnabled != value)
                {
                    this.context.ScanTool.CalibrationEnabled = value;
                    this.CalibrationEnabledToolStripMenuItem.Checked = this.context.ScanTool.CalibrationEnabled;
                    this.EnableControls();
                }
            }
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        /// <param name="context">Run-time context object.</param>
        public void Initialize(IContext context)
        {
            // Must come first: LoadSettings and every path property read the context.
            this.context = context;

            // A missing, malformed or partly valid settings file throws here and is swallowed,
            // leaving whatever flag and table the scan tool already held.
            try
            {
                this.LoadSettings();
            }
            catch
            {
                // Ignore errors: default values are fine
            }

            // Needed because the designer starts the item checked and the CalibrationEnabled
            // setter only updates the check when the value changes; with a tool flag of false and
            // no settings, the menu would otherwise stay checked.
            this.CalibrationEnabledToolStripMenuItem.Checked = this.CalibrationEnabled;
        }

        /// <summary>
        /// Shared by every event handler, so an exception becomes a message box with its text
        /// instead of escaping the UI event.
        /// </summary>
        private void OnError(Exception ex)
        {
            MessageBox.Show(this, ex.Message, Resources.ErrorCaption, MessageBoxButtons.OK);
        }

        private void Save(string fileName, PIDCalibrationTable table)
        {
            // A null table is a no-op, so callers can pass the active table without checking it
            // first.
            if (table != null)
            {
                table.Save(fileName);
            }
        }

        /// <summary>
        /// With no table, the box keeps its previous text.
        /// </summary>
        private void UpdateActiveFileName()
        {
            PIDCalibrationTable table = this.context.ScanTool.CalibrationTable;

            if (table != null)
            {
                this.activeFileNameBox.Text = table.FileName;

                if (table.IsModified)
                {
                    // For example, a modified table whose FileName is X.cal shows X.cal followed
                    // by the ModifiedCalibrationFileSuffix text.
                    this.activeFileNameBox.Text = this.activeFileNameBox.Text + Resources.ModifiedCalibrationFileSuffix;
                }
            }
        }

        /// <summary>
        /// Prompts the user for a file name.
        /// </summary>
        /// <param name="table">Table whose data is to be saved.</param>
        /// <returns>True if user selects OK, false if user selects Cancel</returns>
        private bool SaveAs(PIDCalibrationTable table)
        {
            // A null table returns true without a dialog, as does any dialog result other than OK
            // or Cancel; only Cancel returns false.
            if (table != null)
            {
                SaveFileDialog dialog = new SaveFileDialog();

                try
                {
                    // A table whose file exists opens the dialog in that file's folder; a new
                    // table whose default file was never written opens it in CalFileFolder.
                    dialog.InitialDirectory = File.Exists(table.FileName) ? Path.GetDirectoryName(table.FileName) : this.CalFileFolder;
                    dialog.FileName = Path.GetFileName(table.FileName);
                    dialog.DefaultExt = Resources.CalFileExt;
                    dialog.Filter = SensorCalibration.calFileFilter;

                    DialogResult result = dialog.ShowDialog(this);

                    if (result == DialogResult.OK)
                    {
                        this.Save(dialog.FileName, table);
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
                finally
                {
                    // The dialog is disposed even when showing it or saving throws; the exception
                    // still reaches the caller's handler.
                    if (dialog != null)
                    {
                        dialog.Dispose();
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Returns false only when the user cancels this prompt or the Save As dialog; No returns
        /// true and lets the caller replace the table unsaved, and an absent or unmodified table
        /// returns true with no prompt.
        /// </summary>
        private bool PromptToSaveActiveCalibrationTable()
        {
            PIDCalibrationTable table = this.ActiveCalibrationTable;

            if (table != null && table.IsModified)
            {
                DialogResult result = MessageBox.Show(this, Resources.SaveCalibrationTableText, Resources.SaveFileCaption, MessageBoxButtons.YesNoCancel);

                if (result == DialogResult.Cancel)
                {
                    return false;
                }
                else if (result == DialogResult.Yes)
                {
                    // Yes always goes through Save As, even when the table already has a file, so
                    // the user picks the path each time.
                    return this.SaveAs(table);
                }
            }

            return true;
        }

        /// <summary>
        /// A missing root element does nothing, while a root that lacks the version attribute or
        /// either child element throws NullReferenceException, and flag text other than true or
        /// false makes bool.Parse throw; Initialize swallows all of these.
        /// </summary>
        private void LoadSettings()
        {
            this.loading = true;

            try
            {
                if (File.Exists(this.SettingsFilePath))
                {
                    using (FileStream fileStream = new FileStream(this.SettingsFilePath, FileMode.Open, FileAccess.Read))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.Load(fileStream);

                        XmlNode root = XmlHelper.GetNodeByName(Resources.CalibrationSettingsNode, doc.ChildNodes);

                        if (root != null)
                        {
                            double.Parse(root.Attributes[Resources.VersionAttribute].Value, CultureInfo.InvariantCulture);
                            string fileName = root[Resources.CalibrationFileNode].InnerText;
                            // Applied before the table loads, so a failed or skipped table load
                            // still leaves the restored flag in place.
                            this.CalibrationEnabled = bool.Parse(root[Resources.CalibrationEnabledNode].InnerText);

                            // A remembered file that no longer exists is skipped silently, and the
                            // scan tool keeps its current table.
                            if (File.Exists(fileName))
                            {
                                this.ActiveCalibrationTable = PIDCalibrationTable.Load(fileName);
                                this.UpdateActiveFileName();
                            }
                        }
                    }
                }
            }
            finally
            {
                this.loading = false;
            }
        }

        /// <summary>
        /// Writes the enabled flag and the active table's file name in the form LoadSettings reads
        /// back at the next start.
        /// </summary>
        private void SaveSettings()
        {
            using (FileStream fileStream = new FileStream(this.SettingsFilePath, FileMode.Create))
            {
                XmlTextWriter writer = new XmlTextWriter(fileStream, Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                writer.WriteStartElement(Resources.CalibrationSettingsNode);
                writer.WriteAttributeString(Resources.VersionAttribute, fileVersion);
                writer.WriteElementString(Resources.CalibrationFileNode, this.ActiveCalibrationTable?.FileName);
                writer.WriteElementString(Resources.CalibrationEnabledNode, this.CalibrationEnabled.ToString());
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Close();
            }
        }

        /// <summary>
        /// Handles the Click event of the newMenuItem control.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnNewMenuItemClick(object sender, EventArgs e)
        {
            try
            {
                if (this.PromptToSaveActiveCalibrationTable())
                {
                    // The new table is given a path in the calibration folder built from the
                    // default file name.
                    this.ActiveCalibrationTable = new PIDCalibrationTable(Path.Combine(this.CalFileFolder, Resources.DefaultCalFileName));
                    this.UpdateActiveFileName();
                }
            }
            catch (Exception ex)
            {
                this.OnError(ex);
            }
        }

        /// <summary>
        /// Handles the Click event of the saveMenuItem control.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnSaveMenuItemClick(object sender, EventArgs e)
        {
            try
            {
                // The Save button always asks for a path; the name box is refreshed afterwards
                // whether or not the user cancelled.
                this.SaveAs(this.ActiveCalibrationTable);
                this.UpdateActiveFileName();
            }
            catch (Exception ex)
            {
                this.OnError(ex);
            }
        }

        /// <summary>
        /// Handles the Click event of the openMenuItem control.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnOpenMenuItemClick(object sender, EventArgs e)
        {
            try
            {
                // Cancelling the save prompt stops the open before the file dialog appears.
                if (this.PromptToSaveActiveCalibrationTable())
                {
                    OpenFileDialog dialog = new OpenFileDialog();

                    try
                    {
                        dialog.InitialDirectory = this.CalFileFolder;
                        dialog.DefaultExt = Resources.CalFileExt;
                        dialog.Filter = SensorCalibration.calFileFilter;

                        if (dialog.ShowDialog(this) == DialogResult.OK)
                        {
                            // The setter runs only after Load returns, so a load failure reaches
                            // OnError and leaves the previous table active.
                            this.ActiveCalibrationTable = PIDCalibrationTable.Load(dialog.FileName);
                            this.UpdateActiveFileName();
                        }
                    }
                    finally
                    {
                        if (dialog != null)
                        {
                            dialog.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.OnError(ex);
            }
        }

        private void OnAddToolStripButtonClick(object sender, EventArgs e)
        {
            try
            {
                using (PopupDialogForm form = new PopupDialogForm())
                {
                    PIDSelector control = new PIDSelector();
                    control.Initialize(this.context, false);
                    form.SetUserControl(control);

                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        // OK with nothing selected adds nothing.
                        if (control.SelectedItem != null)
                        {
                            PIDCalibrationTable table = this.context.ScanTool.CalibrationTable;

                            // With no active table yet, adding an entry creates one with the
                            // default path, as New does, but without a save prompt because there
                            // is nothing to lose.
                            if (table == null)
                            {
                                table = new PIDCalibrationTable(Path.Combine(this.CalFileFolder, Resources.DefaultCalFileName));
                            }

                            // New entries start with the values 1.0 and 0.0; assigning the table
                            // afterwards rebuilds the grid so the new row appears.
                            table.SetCalEntry(control.SelectedItem.PID, 1.0, 0.0);
                            this.ActiveCalibrationTable = table;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.OnError(ex);
            }
        }

        private void OnDeleteToolStripButtonClick(object sender, EventArgs e)
        {
            try
            {
                // The grid selects whole rows, so any selected cell gives a row to delete here.
                if (this.gridData.SelectedRows.Count > 0)
                {
                    this.bindingSource.SuspendBinding();

                    try
                    {
                        PIDCalibrationTable table = this.ActiveCalibrationTable;

                        // Each selected entry is removed from the table by its PID and from the
                        // binding source at the row's position, keeping both lists in step without
                        // a rebuild through ActiveCalibrationTable.
                        foreach (DataGridViewRow row in this.gridData.SelectedRows)
                        {
                            PIDCalibrationEntry entry = (PIDCalibrationEntry)this.bindingSource[row.Index];

                            if (table != null)
                            {
                                table.Remove(entry.PID);
                            }

                            this.bindingSource.RemoveAt(row.Index);
                        }
                    }
                    finally
                    {
                        // Binding is resumed even if a removal throws, so this method never leaves
                        // the grid suspended.
                        this.bindingSource.ResumeBinding();
                    }

                    this.EnableControls();
                    // Refreshes the name box after the edit so that the modified suffix can
                    // appear.
                    this.UpdateActiveFileName();
                }
            }
            catch (Exception ex)
            {
                this.OnError(ex);
            }
        }

        private void OnCalibrationEnabledToolStripMenuItemClick(object sender, EventArgs e)
        {
            try
            {
                // CheckOnClick has already flipped the check before Click fires, so the new check
                // state is the value the user asked for.
                this.CalibrationEnabled = this.CalibrationEnabledToolStripMenuItem.Checked;
            }
            catch (Exception ex)
            {
                this.OnError(ex);
            }
        }

        private void OnGridSelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Delete is enabled only while at least one row is selected.
                this.deleteToolStripButton.Enabled = this.gridData.SelectedRows.Count > 0;
            }
            catch (Exception ex)
            {
                this.OnError(ex);
            }
        }

        private void OnDataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                PIDCalibrationTable table = this.ActiveCalibrationTable;

                // Runs after each rebind; only a modified table refreshes the name box here, so
                // edits show their suffix while an unmodified table keeps the box's current text.
                if (table != null && table.IsModified)
                {
                    this.UpdateActiveFileName();
                }
            }
            catch (Exception ex)
            {
                this.OnError(ex);
            }
        }

        private void OnDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Cell values the grid cannot convert or commit are reported through the same message
            // box, in place of the grid's own error dialog.
            this.OnError(e.Exception);
        }

        #region IHasDisplayOptions Members

        /// <summary>
        /// Gets the icon to display in dialogs.
        /// </summary>
        /// <value>Icon instance.</value>
        public Icon Icon
        {
            get { return null; }
        }

        /// <summary>
        /// Gets the text to display in the title bar.
        /// </summary>
        /// <value>Application title bar text string.</value>
        public string TitleText
        {
            get { return WelmeBex.Resources.General.Strings.SensorCalibrationText;  }
        }

        #endregion

        #region IValidateClose Members

        /// <summary>
        /// Determines whether it is acceptable to close the form.
        /// </summary>
        /// <returns>True if the form can be closed, false if not.</returns>
        public bool ValidateCloseOnCancel()
        {
            // Cancel lets the form close without asking, even when the table has unsaved changes.
            return true;
        }

        /// <summary>
        /// Determines whether it is acceptable to close the form.
        /// </summary>
        /// <returns>True if the form can be closed, false if not.</returns>
        public bool ValidateCloseOnOK()
        {
            // Unlike the New and Open prompt, Yes here saves straight to the table's existing file
            // and falls back to Save As only when that file does not exist; only Cancel, either
            // here or in Save As, keeps the form open.
            PIDCalibrationTable table = this.ActiveCalibrationTable;

            if (table != null && table.IsModified)
            {
                DialogResult result = MessageBox.Show(this, Resources.SaveModifiedCalibrationFileText, Resources.SaveFileCaption, MessageBoxButtons.YesNoCancel);

                if (result == DialogResult.Cancel)
                {
                    return false;
                }
                else if (result == DialogResult.Yes)
                {
                    if (File.Exists(table.FileName))
                    {
                        this.Save(table.FileName, table);
                    }
                    else if (!this.SaveAs(table))
                    {
                        return false;
                    }

                    this.UpdateActiveFileName();
                }
            }

            // The flag and the table's file, kept for the next start.
            this.SaveSettings();
            return true;
        }

        #endregion

        /// <summary>
        /// Releases all resources used by this form.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components, including bindingSource, which was created in
            // this container.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SensorCalibration));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gridData = new System.Windows.Forms.DataGridView();
            this.pidColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rawValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.calValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.activeFileLabel = new System.Windows.Forms.Label();
            this.activeFileNameBox = new System.Windows.Forms.TextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.addToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.deleteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.optionsToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.CalibrationEnabledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.toolStripContainer.ContentPanel, "toolStripContainer.ContentPanel");
            resources.ApplyResources(this.toolStripContainer, "toolStripContainer");
            this.toolStripContainer.Name = "toolStripContainer";
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.gridData, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // gridData
            // 
            this.gridData.AllowUserToAddRows = false;
            this.gridData.AllowUserToDeleteRows = false;
            this.gridData.AutoGenerateColumns = false;
            this.gridData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font(resources.GetString("resource.Font"), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.gridData, "gridData");
            this.gridData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pidColumn,
            this.rawValueColumn,
            this.calValueColumn});
            this.gridData.DataSource = this.bindingSource;
            this.gridData.Name = "gridData";
            this.gridData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.gridData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridData.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.OnDataError);
            this.gridData.SelectionChanged += new System.EventHandler(this.OnGridSelectionChanged);
            // 
            // pidColumn
            // 
            this.pidColumn.DataPropertyName = "DisplayName";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.pidColumn.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.pidColumn, "pidColumn");
            this.pidColumn.Name = "pidColumn";
            this.pidColumn.ReadOnly = true;
            // 
            // rawValueColumn
            // 
            this.rawValueColumn.DataPropertyName = "RawValue";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.rawValueColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.rawValueColumn.FillWeight = 50F;
            resources.ApplyResources(this.rawValueColumn, "rawValueColumn");
            this.rawValueColumn.Name = "rawValueColumn";
            // 
            // calValueColumn
            // 
            this.calValueColumn.DataPropertyName = "CalibratedValue";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.calValueColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.calValueColumn.FillWeight = 50F;
            resources.ApplyResources(this.calValueColumn, "calValueColumn");
            this.calValueColumn.Name = "calValueColumn";
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(WelmeBex.OBD2.PIDCalibrationEntry);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.activeFileLabel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.activeFileNameBox, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // activeFileLabel
            // 
            resources.ApplyResources(this.activeFileLabel, "activeFileLabel");
            this.activeFileLabel.Name = "activeFileLabel";
            // 
            // activeFileNameBox
            // 
            resources.ApplyResources(this.activeFileNameBox, "activeFileNameBox");
            this.activeFileNameBox.Name = "activeFileNameBox";
            this.activeFileNameBox.ReadOnly = true;
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.saveToolStripButton,
            this.openToolStripButton,
            this.toolStripSeparator2,
            this.addToolStripButton,
            this.deleteToolStripButton,
            this.toolStripSeparator3,
            this.optionsToolStripDropDownButton});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Stretch = true;
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.New16x16;
            resources.ApplyResources(this.newToolStripButton, "newToolStripButton");
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Click += new System.EventHandler(this.OnNewMenuItemClick);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Save16x16;
            resources.ApplyResources(this.saveToolStripButton, "saveToolStripButton");
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Click += new System.EventHandler(this.OnSaveMenuItemClick);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Open16x16;
            resources.ApplyResources(this.openToolStripButton, "openToolStripButton");
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Click += new System.EventHandler(this.OnOpenMenuItemClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // addToolStripButton
            // 
            this.addToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Add16x16;
            resources.ApplyResources(this.addToolStripButton, "addToolStripButton");
            this.addToolStripButton.Name = "addToolStripButton";
            this.addToolStripButton.Click += new System.EventHandler(this.OnAddToolStripButtonClick);
            // 
            // deleteToolStripButton
            // 
            resources.ApplyResources(this.deleteToolStripButton, "deleteToolStripButton");
            this.deleteToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Delete16x16;
            this.deleteToolStripButton.Name = "deleteToolStripButton";
            this.deleteToolStripButton.Click += new System.EventHandler(this.OnDeleteToolStripButtonClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // optionsToolStripDropDownButton
            // 
            this.optionsToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.optionsToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CalibrationEnabledToolStripMenuItem});
            resources.ApplyResources(this.optionsToolStripDropDownButton, "optionsToolStripDropDownButton");
            this.optionsToolStripDropDownButton.Name = "optionsToolStripDropDownButton";
            // 
            // CalibrationEnabledToolStripMenuItem
            // 
            this.CalibrationEnabledToolStripMenuItem.Checked = true;
            this.CalibrationEnabledToolStripMenuItem.CheckOnClick = true;
            this.CalibrationEnabledToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CalibrationEnabledToolStripMenuItem.Name = "CalibrationEnabledToolStripMenuItem";
            resources.ApplyResources(this.CalibrationEnabledToolStripMenuItem, "CalibrationEnabledToolStripMenuItem");
            this.CalibrationEnabledToolStripMenuItem.Click += new System.EventHandler(this.OnCalibrationEnabledToolStripMenuItemClick);
            // 
            // SensorCalibration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer);
            this.Name = "SensorCalibration";
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private ToolStripContainer toolStripContainer;
        private ToolStrip toolStrip1;
        private DataGridView gridData;
        /// <summary>
        /// Its DataSource type supplies the DisplayName, RawValue and CalibratedValue properties
        /// that the grid columns bind to, even before any entries are added.
        /// </summary>
        private BindingSource bindingSource;
        private System.Windows.Forms.ToolStripButton newToolStripButton;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStripButton openToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton addToolStripButton;
        private System.Windows.Forms.ToolStripButton deleteToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripDropDownButton optionsToolStripDropDownButton;
        /// <summary>
        /// Checked by default in the designer; Initialize brings it in line with the scan tool's
        /// flag.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem CalibrationEnabledToolStripMenuItem;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label activeFileLabel;
        private System.Windows.Forms.TextBox activeFileNameBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn pidColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn rawValueColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn calValueColumn;
    }
}
