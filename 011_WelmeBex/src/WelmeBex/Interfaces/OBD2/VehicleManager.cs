/*
 * Shows every vehicle held by VehicleDatabase in a grid, lets the user mark one as ActiveVehicle,
 * and adds, edits, deletes or imports vehicles through toolbar and row buttons. Initialize must
 * run before the control loads, because OnLoad fills the grid using the flags and active vehicle
 * it stores, and every handler reports failures through the error display it supplies.
 * LoadVehicleList rebuilds the grid and _vehicles together, so a grid row index is also an index
 * into _vehicles. Each change to the database is followed by a full reload rather than an in-place
 * row update.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using WelmeBex.OBD2;
using WelmeBex.Interfaces.Properties;
using WelmeBex.Utilities.VehicleManagement;

namespace WelmeBex.Interfaces.OBD2
{
    public partial class VehicleManager : UserControl, IHasDisplayOptions
    {
        /// <summary>
        /// Receives every exception caught by the handlers and OnLoad; it is null until Initialize
        /// runs.
        /// </summary>
        private IErrorDisplay _errorDisplay;
        /// <summary>
        /// Parallel to the grid rows, in the same order as LoadVehicleList added them; handlers
        /// look vehicles up here by row index.
        /// </summary>
        private IList<Vehicle> _vehicles;
        /// <summary>
        /// Initialize sets this to true only when it gets a null or empty connected VIN; while it
        /// is true, LoadVehicleList leaves the active checkboxes editable.
        /// </summary>
        private Boolean _stillLoading = true;
        private UnitSystem _unitSystem;
        /// <summary>
        /// Holds the connectedVehicleVIN passed to Initialize, not a path; the add button uses it
        /// as the default VIN for a new vehicle.
        /// </summary>
        private string _myDocumentsPath;
        /// <summary>
        /// Holds the myDocumentsPath passed to Initialize; the import dialog starts in this folder
        /// the first time it opens.
        /// </summary>
        private string _MyDocumentsLocalText;

        private IContainer components;
        private DataGridView dataGridView;
        private BindingSource vehicleBindingSource;
        private ToolStripContainer toolStripContainer;
        private ToolStrip toolStrip;
        private ToolStripButton addVehicleToolStripButton;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton deleteVehicleToolStripButton;
        private DataGridViewCheckBoxColumn activeColumn;
        private DataGridViewTextBoxColumn vINDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn yearDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn makeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn modelDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn lastScanTimeColumn;
        private DataGridViewButtonColumn editVehicleButton;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton exportDatabaseToolStripButton;
        private ToolStripButton importDatabaseToolStripButton;
        private OpenFileDialog importDatabaseOpenFileDialog;
        private SaveFileDialog exportDatabaseSaveFileDialog;

        public VehicleManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The vehicle whose row shows a checked active box; it may be null, and it changes through
        /// Initialize, the active checkbox and re-loading after an edit.
        /// </summary>
        public Vehicle ActiveVehicle
        { 
            get;
            private set;
        }
        /// <summary>
        /// Only stores its arguments; nothing is shown until the control loads, so this call has to
        /// come before OnLoad.
        /// </summary>
        public void Initialize(IErrorDisplay errorDisplay,
            String myDocumentsPath, string connectedVehicleVIN, Vehicle activeVehicle,
            UnitSystem unitSystem)
        {
            _errorDisplay = errorDisplay;
            _MyDocumentsLocalText = myDocumentsPath;
            _myDocumentsPath = connectedVehicleVIN;
            _unitSystem = unitSystem;
            _stillLoading = String.IsNullOrEmpty(_myDocumentsPath);
            ActiveVehicle = activeVehicle;
        }

        private void DisplayError(Exception e)
        {
            _errorDisplay.DisplayError(e);
        }

        /// <summary>
        /// Clears and refills both the binding source and _vehicles from the database, and sets
        /// each row's LastScanTime and ActiveColumn cells by hand, since those columns are unbound.
        /// Binding is suspended during the fill and resumed in finally, so it is restored even if
        /// GetAllVehicles throws.
        /// </summary>
        private void LoadVehicleList()
        {
            try
            {

                vehicleBindingSource.SuspendBinding();
                vehicleBindingSource.Clear();

                _vehicles = VehicleDatabase.GetAllVehicles();
                foreach (Vehicle vehicle in _vehicles)
                {
                    // The index Add returns is the new grid row, and it matches the vehicle's
                    // position in _vehicles.
                    int index = vehicleBindingSource.Add(vehicle.General);
                    // DateTime.MinValue marks a vehicle that has never been scanned, so its cell
                    // shows "N/A" rather than a date.
                    if (DateTime.MinValue == vehicle.LastScanTime)
                    {
                        dataGridView["LastScanTime", index].Value = "N/A";
                    }
                    else
                    {
                        dataGridView["LastScanTime", index].Value = vehicle.LastScanTime;
                    }

                    dataGridView["ActiveColumn", index].ReadOnly = !_stillLoading;
                    dataGridView["ActiveColumn", index].Value = (vehicle == ActiveVehicle);
                }
            }
            finally 
            {
                vehicleBindingSource.ResumeBinding();
            }
        }

        /// <summary>
        /// Returns true only when a new vehicle was stored. Saving an edit to an existing vehicle,
        /// a cancel, and a duplicate VIN all return false. If the VIN is already stored, the editor
        /// works on a freshly loaded copy instead of the passed object.
        /// </summary>
        public static Boolean DisplayVehicleEditor(IWin32Window owningWindow, IErrorDisplay errorDisplay,
            UnitSystem unitSystem, Vehicle vehicle, Boolean isNewVehicle)
        {
            Boolean dbaseUpdated = false;
            PopupDialogForm popupDialogForm = new PopupDialogForm(DialogButtons.OKCancel);
            try
            {
                if (VehicleDatabase.Exists(vehicle.General.VIN))
                {
                    vehicle = VehicleDatabase.Load(vehicle.General.VIN);
                }

                VehicleEditor vehicleEditor = new VehicleEditor();
                vehicleEditor.Initialize(errorDisplay, vehicle, unitSystem, isNewVehicle);
                popupDialogForm.SetUserControl(vehicleEditor);
                popupDialogForm.AcceptButton = null;

                if (DialogResult.OK == popupDialogForm.ShowDialog(owningWindow))
                {
                    // A new vehicle whose VIN is already in the database is refused with a message
                    // and is not stored. For example, an existing VIN typed into the editor for a
                    // new vehicle leaves the database unchanged.
                    if (isNewVehicle && VehicleDatabase.Exists(vehicle.General.VIN))
                    {
                        MessageBox.Show(owningWindow,
                            Properties.Resources.DuplicateVehicleErrorText,
                            Properties.Resources.ErrorAddingVehicleCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                    else
                    {
                        VehicleDatabase.Store(vehicle);
                        dbaseUpdated = isNewVehicle;
                    }
                }
                else if (!isNewVehicle)
                {
                    // On cancel the editor may already have changed the loaded object, so the
                    // stored copy of that VIN is reloaded.
                    VehicleDatabase.Reload(vehicle.General.VIN);
                }
            }
            finally
            {
                if (popupDialogForm != null)
                {
                    popupDialogForm.Dispose();
                }
            }

            return dbaseUpdated;
        }

        /// <summary>
        /// Callers rely on this method to refresh both the list and ActiveVehicle after any editor
        /// session.
        /// </summary>
        private void EditVehicle(Vehicle vehicle, UnitSystem unitSystem, Boolean isNewVehicle)
        {

            Boolean dbaseUpdated = DisplayVehicleEditor(this, _errorDisplay, unitSystem, vehicle, isNewVehicle);

            // Re-loads the active vehicle by VIN so ActiveVehicle refers to the database's current
            // copy after the edit.
            if (null != ActiveVehicle)
            {
                ActiveVehicle = VehicleDatabase.Load(ActiveVehicle.General.VIN);
            }

            if (dbaseUpdated)
            {
                LoadVehicleList();
            }
            else
            {
                LoadVehicleList();
            }
        }

        /// <summary>
        /// Exceptions from the first load go to the error display, so _errorDisplay must already be
        /// set by Initialize.
        /// </summary>
        protected override void OnLoad(EventArgs e) 
        {
            try 
            {
                base.OnLoad(e);
                LoadVehicleList();
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        private void HandleCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A RowIndex of -1 is a header click, and indexes past _vehicles.Count have no
                // vehicle behind them; both are ignored.
                if (e.RowIndex < 0 || _vehicles.Count <= e.RowIndex)
                {
                    return;
                }

                if (e.ColumnIndex == dataGridView.Columns.IndexOf(editVehicleButton))
                {
                    Vehicle vehicle = _vehicles[e.RowIndex];
                    EditVehicle(vehicle, _unitSystem, false);
                }
                else if (e.ColumnIndex == activeColumn.Index)
                {
                    // The row index is used directly on _vehicles, which depends on the grid
                    // keeping the load order (no sorting).
                    Vehicle activatedVehicle = _vehicles[e.RowIndex];
                    //  Hit once saves the cell value.
                    dataGridView.EndEdit();
                    // After EndEdit the cell holds the toggled state. Unchecking clears
                    // ActiveVehicle only if this row was the active one, and checking clears every
                    // other row, so at most one box stays checked.
                    Boolean isActive = (Boolean)dataGridView[e.ColumnIndex, e.RowIndex].Value;
                    if (!isActive)
                    {
                        if (ActiveVehicle == activatedVehicle)
                        {
                            ActiveVehicle = null;
                        }
                    }
                    else
                    {
                        ActiveVehicle = activatedVehicle;
                        for (int index = 0; index < dataGridView.RowCount; ++index)
                        {
                            if (index != e.RowIndex)
                            {
                                dataGridView[e.ColumnIndex, index].Value = false;
                            }
                        }
                    }
                    dataGridView.Refresh();
                }
            }
            catch (Exception x)
            {
                DisplayError(x);
            }
        }

        private void HandleAddVehicleToolStripButtonClick(object sender, EventArgs e)
        {
            try
            {
                Vehicle vehicle = new Vehicle();
                // A new vehicle gets the connected VIN only if that VIN is not stored yet;
                // otherwise the editor opens with the VIN unset.
                if (!VehicleDatabase.Exists(_myDocumentsPath))
                {
                    vehicle.General.VIN = _myDocumentsPath;
                }
                EditVehicle(vehicle, _unitSystem, true);
            }
            catch (Exception x)
            {
                DisplayError(x);
            }
        }

        private void HandleDeleteVehicleToolStripButtonClick(object sender, EventArgs e)
        {
            try
            {
                // The confirmation text is formatted with the number of selected rows. For
                // example, with 3 rows selected it asks about 3 vehicles before deleting any.
                if (0 < dataGridView.SelectedRows.Count &&
                    DialogResult.Yes == MessageBox.Show(
                        this, String.Format(Properties.Resources.ConfirmVehicleDeleteText, dataGridView.SelectedRows.Count),
                        Properties.Resources.ConfirmVehicleDeleteCaption,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question))
                {
                    // Every selected vehicle is deleted before a single reload, so row indexes
                    // still match _vehicles during the loop.
                    foreach (DataGridViewRow row in dataGridView.SelectedRows)
                    {
                        Vehicle vehicle = _vehicles[row.Index];
                        VehicleDatabase.Delete(vehicle);
                        if (null != ActiveVehicle && ActiveVehicle.General.VIN == vehicle.General.VIN)
                        {
                            ActiveVehicle = null;
                        }
                    }
                    LoadVehicleList();
                }
            }
            catch (Exception x)
            {
                DisplayError(x);
            }
        }

        private void HandleImportDatabaseToolStripButtonClick(object sender, EventArgs e)
        {
            try
            {
                // The folder is set only while InitialDirectory is empty, so after that first time
                // the dialog's own directory is left as it is.
                if (String.IsNullOrEmpty(importDatabaseOpenFileDialog.InitialDirectory))
                {
                    importDatabaseOpenFileDialog.InitialDirectory = _MyDocumentsLocalText;
                }
                importDatabaseOpenFileDialog.FileName = String.Empty;
                importDatabaseOpenFileDialog.DefaultExt = "vdbz";
                importDatabaseOpenFileDialog.Filter = String.Format("Vehicle Database (*.{0})|*.{0}", "vdbz");
                // The import runs only on OK and only if the chosen file exists; the grid is then
                // rebuilt from the updated database.
                if (DialogResult.OK == importDatabaseOpenFileDialog.ShowDialog(this) &&
                    File.Exists(importDatabaseOpenFileDialog.FileName))
                {
                    VehicleDatabase.ImportDatabase(importDatabaseOpenFileDialog.FileName);
                    LoadVehicleList();
                }
            }
            catch (Exception x)
            {
                DisplayError(x);
            }
        }

        /// <summary>
        /// Mirrors the import: every vehicle is written to a *.vdbz file chosen in a save dialog
        /// that starts in the same folder.
        /// </summary>
        private void HandleExportDatabaseToolStripButtonClick(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog exportDatabaseSaveFileDialog = new SaveFileDialog())
                {
                    exportDatabaseSaveFileDialog.InitialDirectory = _MyDocumentsLocalText;
                    exportDatabaseSaveFileDialog.DefaultExt = "vdbz";
                    exportDatabaseSaveFileDialog.Filter = String.Format("Vehicle Database (*.{0})|*.{0}", "vdbz");
                    if (DialogResult.OK == exportDatabaseSaveFileDialog.ShowDialog(this))
                    {
                        VehicleDatabase.ExportDatabase(exportDatabaseSaveFileDialog.FileName);
                    }
                }
            }
            catch (Exception x)
            {
                DisplayError(x);
            }
        }

        public string TitleText
        {
            get { return Properties.Resources.VehicleManagerCaption; }
        }

        /// <summary>
        /// Returns no icon for the hosting display.
        /// </summary>
        public Icon Icon
        {
            get { return null; }
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the grid with fixed columns (AutoGenerateColumns is off), binding VIN, Year,
        /// Make and Model to VehicleGeneral properties. The columns named "ActiveColumn" and
        /// "LastScanTime" are unbound, and LoadVehicleList looks them up by those names, so
        /// renaming them breaks the grid fill. It also wires the cell click and toolbar handlers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VehicleManager));
            toolStripContainer = new ToolStripContainer();
            dataGridView = new DataGridView();
            activeColumn = new DataGridViewCheckBoxColumn();
            vINDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            yearDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            makeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            modelDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            lastScanTimeColumn = new DataGridViewTextBoxColumn();
            editVehicleButton = new DataGridViewButtonColumn();
            vehicleBindingSource = new BindingSource(components);
            toolStrip = new ToolStrip();
            addVehicleToolStripButton = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            deleteVehicleToolStripButton = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            exportDatabaseToolStripButton = new ToolStripButton();
            importDatabaseToolStripButton = new ToolStripButton();
            importDatabaseOpenFileDialog = new OpenFileDialog();
            exportDatabaseSaveFileDialog = new SaveFileDialog();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.TopToolStripPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            ((ISupportInitialize)dataGridView).BeginInit();
            ((ISupportInitialize)vehicleBindingSource).BeginInit();
            toolStrip.SuspendLayout();
            SuspendLayout();

            toolStripContainer.ContentPanel.Controls.Add(dataGridView);
            resources.ApplyResources(toolStripContainer.ContentPanel, "toolStripContainer.ContentPanel");
            resources.ApplyResources(toolStripContainer, "toolStripContainer");
            toolStripContainer.Name = "toolStripContainer";
            toolStripContainer.TopToolStripPanel.Controls.Add(toolStrip);

            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.AutoGenerateColumns = false;
            dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView.Columns.AddRange(new DataGridViewColumn[]
            {
                activeColumn,
                vINDataGridViewTextBoxColumn,
                yearDataGridViewTextBoxColumn,
                makeDataGridViewTextBoxColumn,
                modelDataGridViewTextBoxColumn,
                lastScanTimeColumn,
                editVehicleButton
            });
            dataGridView.DataSource = vehicleBindingSource;
            resources.ApplyResources(dataGridView, "dataGridView");
            dataGridView.Name = "dataGridView";
            dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView.CellContentClick += new DataGridViewCellEventHandler(HandleCellContentClick);

            activeColumn.FillWeight = 60F;
            resources.ApplyResources(activeColumn, "ActiveColumn");
            activeColumn.Name = "ActiveColumn";

            vINDataGridViewTextBoxColumn.DataPropertyName = "VIN";
            vINDataGridViewTextBoxColumn.FillWeight = 200F;
            resources.ApplyResources(vINDataGridViewTextBoxColumn, "vINDataGridViewTextBoxColumn");
            vINDataGridViewTextBoxColumn.Name = "vINDataGridViewTextBoxColumn";
            vINDataGridViewTextBoxColumn.ReadOnly = true;

            yearDataGridViewTextBoxColumn.DataPropertyName = "Year";
            yearDataGridViewTextBoxColumn.FillWeight = 90F;
            resources.ApplyResources(yearDataGridViewTextBoxColumn, "yearDataGridViewTextBoxColumn");
            yearDataGridViewTextBoxColumn.Name = "yearDataGridViewTextBoxColumn";
            yearDataGridViewTextBoxColumn.ReadOnly = true;

            makeDataGridViewTextBoxColumn.DataPropertyName = "Make";
            resources.ApplyResources(makeDataGridViewTextBoxColumn, "makeDataGridViewTextBoxColumn");
            makeDataGridViewTextBoxColumn.Name = "makeDataGridViewTextBoxColumn";
            makeDataGridViewTextBoxColumn.ReadOnly = true;

            modelDataGridViewTextBoxColumn.DataPropertyName = "Model";
            modelDataGridViewTextBoxColumn.FillWeight = 110F;
            resources.ApplyResources(modelDataGridViewTextBoxColumn, "modelDataGridViewTextBoxColumn");
            modelDataGridViewTextBoxColumn.Name = "modelDataGridViewTextBoxColumn";
            modelDataGridViewTextBoxColumn.ReadOnly = true;

            lastScanTimeColumn.FillWeight = 135F;
            resources.ApplyResources(lastScanTimeColumn, "LastScanTime");
            lastScanTimeColumn.Name = "LastScanTime";
            lastScanTimeColumn.ReadOnly = true;

            editVehicleButton.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            editVehicleButton.FillWeight = 70F;
            resources.ApplyResources(editVehicleButton, "editVehicleButton");
            editVehicleButton.Name = "editVehicleButton";
            editVehicleButton.ReadOnly = true;
            editVehicleButton.Text = "Edit";

            vehicleBindingSource.DataSource = typeof(VehicleGeneral);

            resources.ApplyResources(toolStrip, "toolStrip");
            toolStrip.Items.AddRange(new ToolStripItem[]
            {
                addVehicleToolStripButton,
                toolStripSeparator1,
                deleteVehicleToolStripButton,
                toolStripSeparator2,
                exportDatabaseToolStripButton,
                importDatabaseToolStripButton
            });
            toolStrip.Name = "toolStrip";
            toolStrip.Stretch = true;

            addVehicleToolStripButton.Image = Properties.Resources.Add16x16;
            resources.ApplyResources(addVehicleToolStripButton, "addVehicleToolStripButton");
            addVehicleToolStripButton.Name = "addVehicleToolStripButton";
            addVehicleToolStripButton.Click += new EventHandler(HandleAddVehicleToolStripButtonClick);

            toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");

            deleteVehicleToolStripButton.Image = Properties.Resources.Delete16x16;
            resources.ApplyResources(deleteVehicleToolStripButton, "deleteVehicleToolStripButton");
            deleteVehicleToolStripButton.Name = "deleteVehicleToolStripButton";
            deleteVehicleToolStripButton.Click += new EventHandler(HandleDeleteVehicleToolStripButtonClick);

            toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");

            exportDatabaseToolStripButton.Image = Properties.Resources.Export16x16;
            resources.ApplyResources(exportDatabaseToolStripButton, "exportDatabaseToolStripButton");
            exportDatabaseToolStripButton.Name = "exportDatabaseToolStripButton";
            exportDatabaseToolStripButton.Click += new EventHandler(HandleExportDatabaseToolStripButtonClick);

            importDatabaseToolStripButton.Image = Properties.Resources.Import16x16;
            resources.ApplyResources(importDatabaseToolStripButton, "importDatabaseToolStripButton");
            importDatabaseToolStripButton.Name = "importDatabaseToolStripButton";
            importDatabaseToolStripButton.Click += new EventHandler(HandleImportDatabaseToolStripButtonClick);

            importDatabaseOpenFileDialog.FileName = "openFileDialog";

            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(toolStripContainer);
            Name = "VehicleManager";
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            toolStripContainer.TopToolStripPanel.PerformLayout();
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            ((ISupportInitialize)dataGridView).EndInit();
            ((ISupportInitialize)vehicleBindingSource).EndInit();
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            ResumeLayout(false);
        }
    }
}
