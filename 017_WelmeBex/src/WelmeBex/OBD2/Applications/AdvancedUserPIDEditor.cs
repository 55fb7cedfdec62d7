/*
 * Provides a form for defining one custom diagnostic parameter and returns the entries as a new
 * AdvancedUserPID. Each field that needs checking has a TextChanged handler that marks it in a
 * shared error provider. The host's action button is enabled only while that provider holds no
 * errors, and SetButtonState is raised each time that state flips. The Test button builds a
 * parameter from the current entries and reads it once from the connected scan tool on a
 * background thread. The result is then shown back on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelmeBex.Common;
using WelmeBex.Controls;
using WelmeBex.OBD2;
using WelmeBex.Interfaces;
using UniqueId = App.Caching.UniqueId;
using App.Caching;
using WelmeBex.Resources;

namespace WelmeBex.OBD2.Applications
{
    public class AdvancedUserPIDEditor : UserControl, IEnablesButton, IHasDisplayOptions, IEditableUserPID
    {
        /// <summary>
        /// Supplies the status display used for error reporting and the scan tool used by the test
        /// read.
        /// </summary>
        private IContext context;
        /// <summary>
        /// Holds every field currently marked invalid; its HasErrors alone decides ButtonEnabled.
        /// </summary>
        private ErrorProviderWrapper _errorProvider = new ErrorProviderWrapper();
        /// <summary>
        /// With _invalidManufacturer, names the one name and manufacturer pair that is exempt from
        /// the duplicate check in ValidateNameAndManufacturer.
        /// </summary>
        private string _invalidName;
        private string _invalidManufacturer;
        /// <summary>
        /// Parallel to cbUpdatePriority's items: combo index i shows the description of
        /// _updatePriorities[i], so both must be filled in the same order.
        /// </summary>
        private List<UpdatePriority> _updatePriorities;
        /// <summary>
        /// When set, its UniqueId is reused by the UserPID getter instead of creating a new one.
        /// </summary>
        private AdvancedUserPID _userPID;

        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanelMain;
        private GroupBox groupBoxGeneral;
        private TableLayoutPanel tableLayoutPanelGeneral;
        private TextBox txtEnglishUnits;
        private Label lblEnglishUnits;
        private Label lblName;
        private TextBox txtName;
        private Label lblMetricUnits;
        private TextBox txtMetricUnits;
        private Label lblDescription;
        private TextBox txtDescription;
        private Label lblScaleFactor;
        private TextBox txtScaleFactor;
        private Label lblOffset;
        private TextBox txtOffset;
        private Label lblMinimum;
        private Label lblMaximum;
        private TextBox txtMinimum;
        private TextBox txtMaximum;
        private Label lblConversionHint;
        private Label lblOBD2Header;
        private TextBox txbOBD2Header;
        private Label lblCategory;
        private TextBox txtCategory;
        private GroupBox groupBoxUnits;
        private TableLayoutPanel tableLayoutPanelUnits;
        private GroupBox groupBoxAdvanced;
        private TableLayoutPanel tableLayoutPanelAdvanced;
        private Label lblOBD2Mode;
        private TextBox txtOBD2Mode;
        private Label lblPIDNumber;
        private TextBox txtPIDNumber;
        private Label lblFormula;
        private TextBox tbFormula;
        private Label lblFormulaHint;
        private Label lblOBD2HeaderHint;
        private Label lblOBD2ModeHint;
        private Label lblPIDNumberHint;
        private Label lblReceiveDataOffset;
        private ComboBox cbReceiveDataOffset;
        private TableLayoutPanel tableLayoutPanelTest;
        private Button buttonTest;
        private Label testResult;
        private Label lblNotes;
        private TextBox txtNotes;
        private Label lblInfo;
        private TextBox txtInfo;
        private Label lblManufacturer;
        private TextBox txbManufacturer;
        private Label lblUpdatePriority;
        private ComboBox cbUpdatePriority;
        private TableLayoutPanel tableLayoutPanelWarning;
        private PictureBox pictureBoxWarning;
        private Label rawObdCommandWarning;

        #region Event Signalling
        public event EventHandler<SetButtonStateEventArgs> SetButtonState;
        protected void OnSetButtonState(SetButtonStateEventArgs e)
        {
            // Copying to a local means a handler removed after the null check cannot cause a null
            // call.
            var h = SetButtonState;
            if (h != null)
                h(this, e);
        }

        #endregion
        public AdvancedUserPIDEditor()
        {
            // Must run first, because every control used below is created here.
            InitializeComponent();
            rawObdCommandWarning.Text = Properties.Resources.RawObdCommandWarning;
            // Adds boxed ints 0 to 50, 51 items in all, which the UserPID getter casts straight
            // back to int.
            for (int i = 0; i <= 50; i++)
                cbReceiveDataOffset.Items.Add(i);
            // The combo is a DropDownList and starts at index 0, so SelectedItem always has a
            // value when the getter reads it.
            cbReceiveDataOffset.SelectedIndex = 0;
            // Enum.GetValues returns the members sorted by their underlying value, which fixes the
            // combo order.
            _updatePriorities = new List<UpdatePriority>((UpdatePriority[])Enum.GetValues(typeof(UpdatePriority)));
            cbUpdatePriority.BeginUpdate();
            foreach (var p in _updatePriorities)
                cbUpdatePriority.Items.Add(p.GetDescription());
            cbUpdatePriority.EndUpdate();
            cbUpdatePriority.SelectedIndex = 0;
        }
        /// <summary>
        /// Builds a new parameter on each call, and each call asks UserPIDManager for the next free
        /// number. The double.Parse calls throw if a numeric box holds text that does not parse, so
        /// callers should read this only while ButtonEnabled is true.
        /// </summary>
        public UserPID UserPID
        {
            get
            {
                UniqueId uniqueId;
                if (_userPID != null)
                    uniqueId = _userPID.UniqueId;
                else
                    uniqueId = UniqueId.CreateId();
                return new AdvancedUserPID(txtName.Text, txtDescription.Text, txtCategory.Text, txbManufacturer.Text,
                    UserPIDManager.GetNextAvailableUserPIDNumber(),
                    new Units(txtMetricUnits.Text, txtEnglishUnits.Text),
                    new ValueRange(double.Parse(txtMinimum.Text), double.Parse(txtMaximum.Text)),
                    double.Parse(txtScaleFactor.Text), double.Parse(txtOffset.Text),
                    txbOBD2Header.Text, txtOBD2Mode.Text, txtPIDNumber.Text,
                    OBDFormula.Parse(tbFormula.Text),
                    (int)cbReceiveDataOffset.SelectedItem,
                    txtNotes.Text, uniqueId, _updatePriorities[cbUpdatePriority.SelectedIndex]);
            }
        }
        /// <summary>
        /// Shows the PID to edit, or leaves the fields blank for a new one, then checks every
        /// field so the host's button starts in the right state. An edited PID keeps its unique
        /// id, and its own name and manufacturer pair is exempt from the duplicate check.
        /// </summary>
        internal void Initialize(IContext context, AdvancedUserPID userPID)
        {
            this.context = context;
            this._userPID = userPID;
            if (userPID != null)
            {
                _invalidName = userPID.Name;
                _invalidManufacturer = userPID.Manufacturer;
                txtName.Text = userPID.Name;
                txtDescription.Text = userPID.Description;
                txtCategory.Text = userPID.Category;
                txbManufacturer.Text = userPID.Manufacturer;
                txtMetricUnits.Text = userPID.Units.MetricName;
                txtEnglishUnits.Text = userPID.Units.EnglishName;
                txtMinimum.Text = userPID.MinimumValue.ToString();
                txtMaximum.Text = userPID.MaximumValue.ToString();
                txtScaleFactor.Text = userPID.ScaleFactor.ToString();
                txtOffset.Text = userPID.ValueOffset.ToString();
                txbOBD2Header.Text = userPID.Header;
                txtOBD2Mode.Text = userPID.Mode;
                txtPIDNumber.Text = userPID.Identifier;
                tbFormula.Text = userPID.Formula.ToString();
                cbReceiveDataOffset.SelectedItem = userPID.ReceiveDataOffset;
                txtNotes.Text = userPID.Notes;
                cbUpdatePriority.SelectedIndex = _updatePriorities.IndexOf(userPID.UpdatePriority);
            }
            ValidateNameAndManufacturer();
            txtDescription_TextChanged(this, EventArgs.Empty);
            ValidateDoubleTextBox(txtMinimum);
            ValidateDoubleTextBox(txtMaximum);
            ValidateDoubleTextBox(txtScaleFactor);
            ValidateDoubleTextBox(txtOffset);
        }
        public System.Drawing.Icon Icon { get { return null; } }
        public string TitleText { get { return Properties.Resources.UserDefinedPIDEditorCaption; } }
        /// <summary>
        /// True when no field is marked; for example, an empty description alone makes this false.
        /// </summary>
        public bool ButtonEnabled { get { return !_errorProvider.HasErrors; } }

        /// <summary>
        /// Compares ButtonEnabled before and after marking, so the event fires only on a change.
        /// The first error raises it with false, and later errors raise nothing.
        /// </summary>
        private void SetInvalidError(Control control)
        {
            try
            {
                bool enabledState = ButtonEnabled;
                _errorProvider.SetError(control);
                if (enabledState != ButtonEnabled)
                    OnSetButtonState(new SetButtonStateEventArgs(ButtonEnabled));
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }
        /// <summary>
        /// Mirror of SetInvalidError: clearing the last marked field raises SetButtonState with
        /// true.
        /// </summary>
        private void ClearError(Control control)
        {
            bool enabledState = ButtonEnabled;
            _errorProvider.ClearError(control);
            if (enabledState != ButtonEnabled)
                OnSetButtonState(new SetButtonStateEventArgs(ButtonEnabled));
        }
        private void DisplayError(Exception e)
        {
            context.StatusDisplay.DisplayError(e);
        }
        /// <summary>
        /// TryParse can accept the culture's NaN and infinity symbols, so those are rejected
        /// separately. In .NET Framework, text beyond the double range, such as 1e400, makes
        /// TryParse return false.
        /// </summary>
        private void ValidateDoubleTextBox(TextBox textBox)
        {
            double val;
            if (!double.TryParse(textBox.Text, out val) || double.IsNaN(val) || double.IsInfinity(val))
                SetInvalidError(textBox);
            else
                ClearError(textBox);
        }
        /// <summary>
        /// Example: if name Boost with manufacturer M1 already exists and is not the exempt pair,
        /// both boxes are marked and the method returns early. Otherwise the name is marked only
        /// when empty, and the manufacturer is always cleared.
        /// </summary>
        private void ValidateNameAndManufacturer()
        {
            if (UserPIDManager.DoesNameManufacturerExist(txtName.Text, txbManufacturer.Text))
            {
                if (txtName.Text != _invalidName || txbManufacturer.Text != _invalidManufacturer)
                {
                    SetInvalidError(txtName);
                    SetInvalidError(txbManufacturer);
                    return;
                }
            }
            if (string.IsNullOrEmpty(txtName.Text))
                SetInvalidError(txtName);
            else
                ClearError(txtName);
            ClearError(txbManufacturer);
        }
        /// <summary>
        /// Both the name and manufacturer handlers run the same check, because a duplicate depends
        /// on the pair and editing either box can create or remove one.
        /// </summary>
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ValidateNameAndManufacturer();
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        private void txbManufacturer_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ValidateNameAndManufacturer();
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        /// <summary>
        /// A description is required; any non-empty text passes.
        /// </summary>
        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtDescription.Text))
                    SetInvalidError(txtDescription);
                else
                    ClearError(txtDescription);
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        /// <summary>
        /// This handler and the three below mark their box whenever its text is not a finite
        /// double; an empty box counts as invalid.
        /// </summary>
        private void txtMinimum_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ValidateDoubleTextBox(txtMinimum);
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        private void txtMaximum_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ValidateDoubleTextBox(txtMaximum);
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        private void txtScaleFactor_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ValidateDoubleTextBox(txtScaleFactor);
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }
        private void txtOffset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ValidateDoubleTextBox(txtOffset);
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }
        /// <summary>
        /// The formula counts as valid only when OBDFormula.Parse finishes without throwing. Any
        /// exception from the parse marks the box and is not sent to the status display.
        /// </summary>
        private void tbFormula_TextChanged(object sender, EventArgs e)
        {
            OBDFormula formula;
            try
            {
                formula = OBDFormula.Parse(tbFormula.Text);
                ClearError(tbFormula);
            }
            catch
            {
                SetInvalidError(tbFormula);
            }
        }

        private void txbOBD2Header_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Validity of the header text is decided entirely by
                // AdvancedUserPID.IsValidOBDHeader.
                if (!AdvancedUserPID.IsValidOBDHeader(txbOBD2Header.Text))
                    SetInvalidError(txbOBD2Header);
                else
                    ClearError(txbOBD2Header);
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        private void buttonTest_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a connection, only a message is shown and the button stays enabled.
                if (!context.ScanTool.Connected)
                {
                    testResult.Text = WelmeBex.OBD2.Applications.Properties.Resources.NotConnectedText;
                    return;
                }
                // The parameter is built here on the UI thread, because the getter reads controls
                // that must not be touched from the worker.
                var localPID = UserPID;
                // Disabled so a second test cannot start before the finally block re-enables it.
                buttonTest.Enabled = false;
                ThreadHelper.AsyncExecute(() =>
                    {
                        try
                        {
                            var result = context.ScanTool.ReadPID(localPID);
                            ThreadHelper.SyncExecute(this, () =>
                                {
                                    // Only the first returned value is shown; an empty result is
                                    // reported as a failure.
                                    if (result.Count > 0)
                                        testResult.Text = string.Format(Properties.Resources.ResultFormat,
                                            WelmeBex.OBD2.Applications.Properties.Resources.SucceededText, result[0].ToString());
                                    else
                                        testResult.Text = WelmeBex.Resources.General.Strings.FailText;
                                });
                        }
                        catch (Exception ex)
                        {
                            // Errors from the read are shown as their message text, posted back to
                            // the UI thread.
                            ThreadHelper.SyncExecute(this, () =>
                                testResult.Text = ex.Message);
                        }
                        finally
                        {
                            // Runs after success or failure and re-enables the button only if the
                            // tool is still connected.
                            ThreadHelper.SyncExecute(this, () => buttonTest.Enabled = context.ScanTool.Connected);
                        }
                    });
            }
            catch (Exception ex)
            {
                // Catches errors raised while building the parameter before the background work
                // starts, such as a parse failure in the UserPID getter.
                testResult.Text = ex.Message;
            }
        }

        /// <summary>
        /// Releases the component container together with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, places them in nested table layouts, applies localized layout from
        /// the resources and wires the validation and test handlers. Layout is suspended during
        /// setup and resumed at the end so the tables arrange their cells only once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedUserPIDEditor));
            this.tableLayoutPanelMain = new TableLayoutPanel();
            this.groupBoxGeneral = new GroupBox();
            this.tableLayoutPanelGeneral = new TableLayoutPanel();
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.lblDescription = new Label();
            this.txtDescription = new TextBox();
            this.lblCategory = new Label();
            this.txtCategory = new TextBox();
            this.lblNotes = new Label();
            this.txtNotes = new TextBox();
            this.lblManufacturer = new Label();
            this.txbManufacturer = new TextBox();
            this.groupBoxUnits = new GroupBox();
            this.tableLayoutPanelUnits = new TableLayoutPanel();
            this.lblOffset = new Label();
            this.lblMetricUnits = new Label();
            this.lblEnglishUnits = new Label();
            this.lblMinimum = new Label();
            this.txtMinimum = new TextBox();
            this.txtScaleFactor = new TextBox();
            this.txtMaximum = new TextBox();
            this.lblMaximum = new Label();
            this.lblConversionHint = new Label();
            this.txtMetricUnits = new TextBox();
            this.txtEnglishUnits = new TextBox();
            this.txtOffset = new TextBox();
            this.lblScaleFactor = new Label();
            this.groupBoxAdvanced = new GroupBox();
            this.tableLayoutPanelAdvanced = new TableLayoutPanel();
            this.lblOBD2Header = new Label();
            this.txbOBD2Header = new TextBox();
            this.lblOBD2Mode = new Label();
            this.txtOBD2Mode = new TextBox();
            this.lblPIDNumber = new Label();
            this.txtPIDNumber = new TextBox();
            this.lblFormula = new Label();
            this.tbFormula = new TextBox();
            this.lblFormulaHint = new Label();
            this.lblOBD2HeaderHint = new Label();
            this.lblOBD2ModeHint = new Label();
            this.lblPIDNumberHint = new Label();
            this.lblReceiveDataOffset = new Label();
            this.cbReceiveDataOffset = new ComboBox();
            this.lblInfo = new Label();
            this.txtInfo = new TextBox();
            this.lblUpdatePriority = new Label();
            this.cbUpdatePriority = new ComboBox();
            this.tableLayoutPanelTest = new TableLayoutPanel();
            this.buttonTest = new Button();
            this.testResult = new Label();
            this.tableLayoutPanelWarning = new TableLayoutPanel();
            this.pictureBoxWarning = new PictureBox();
            this.rawObdCommandWarning = new Label();
            this.tableLayoutPanelMain.SuspendLayout();
            this.groupBoxGeneral.SuspendLayout();
            this.tableLayoutPanelGeneral.SuspendLayout();
            this.groupBoxUnits.SuspendLayout();
            this.tableLayoutPanelUnits.SuspendLayout();
            this.groupBoxAdvanced.SuspendLayout();
            this.tableLayoutPanelAdvanced.SuspendLayout();
            this.tableLayoutPanelTest.SuspendLayout();
            this.tableLayoutPanelWarning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelWarning, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxGeneral, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxUnits, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxAdvanced, 1, 0);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelTest, 1, 2);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            // 
            // groupBoxGeneral
            // 
            this.groupBoxGeneral.Controls.Add(this.tableLayoutPanelGeneral);
            resources.ApplyResources(this.groupBoxGeneral, "groupBoxGeneral");
            this.groupBoxGeneral.Name = "groupBoxGeneral";
            this.groupBoxGeneral.TabStop = false;
            // 
            // tableLayoutPanelGeneral
            // 
            resources.ApplyResources(this.tableLayoutPanelGeneral, "tableLayoutPanelGeneral");
            this.tableLayoutPanelGeneral.Controls.Add(this.lblName, 0, 0);
            this.tableLayoutPanelGeneral.Controls.Add(this.txtName, 1, 0);
            this.tableLayoutPanelGeneral.Controls.Add(this.lblDescription, 0, 1);
            this.tableLayoutPanelGeneral.Controls.Add(this.txtDescription, 1, 1);
            this.tableLayoutPanelGeneral.Controls.Add(this.lblCategory, 0, 2);
            this.tableLayoutPanelGeneral.Controls.Add(this.txtCategory, 1, 2);
            this.tableLayoutPanelGeneral.Controls.Add(this.lblNotes, 0, 4);
            this.tableLayoutPanelGeneral.Controls.Add(this.txtNotes, 1, 4);
            this.tableLayoutPanelGeneral.Controls.Add(this.lblManufacturer, 0, 3);
            this.tableLayoutPanelGeneral.Controls.Add(this.txbManufacturer, 1, 3);
            this.tableLayoutPanelGeneral.Name = "tableLayoutPanelGeneral";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.TextChanged += new EventHandler(this.txtName_TextChanged);
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.TextChanged += new EventHandler(this.txtDescription_TextChanged);
            // 
            // lblCategory
            // 
            resources.ApplyResources(this.lblCategory, "lblCategory");
            this.lblCategory.Name = "lblCategory";
            // 
            // txtCategory
            // 
            resources.ApplyResources(this.txtCategory, "txtCategory");
            this.txtCategory.Name = "txtCategory";
            // 
            // lblNotes
            // 
            resources.ApplyResources(this.lblNotes, "lblNotes");
            this.lblNotes.Name = "lblNotes";
            // 
            // txtNotes
            // 
            this.tableLayoutPanelGeneral.SetColumnSpan(this.txtNotes, 2);
            resources.ApplyResources(this.txtNotes, "txtNotes");
            this.txtNotes.Name = "txtNotes";
            // 
            // lblManufacturer
            // 
            resources.ApplyResources(this.lblManufacturer, "lblManufacturer");
            this.lblManufacturer.Name = "lblManufacturer";
            // 
            // txbManufacturer
            // 
            resources.ApplyResources(this.txbManufacturer, "txbManufacturer");
            this.txbManufacturer.Name = "txbManufacturer";
            this.txbManufacturer.TextChanged += new EventHandler(this.txbManufacturer_TextChanged);
            // 
            // groupBoxUnits
            // 
            this.groupBoxUnits.Controls.Add(this.tableLayoutPanelUnits);
            resources.ApplyResources(this.groupBoxUnits, "groupBoxUnits");
            this.groupBoxUnits.Name = "groupBoxUnits";
            this.tableLayoutPanelMain.SetRowSpan(this.groupBoxUnits, 2);
            this.groupBoxUnits.TabStop = false;
            // 
            // tableLayoutPanelUnits
            // 
            resources.ApplyResources(this.tableLayoutPanelUnits, "tableLayoutPanelUnits");
            this.tableLayoutPanelUnits.Controls.Add(this.lblOffset, 0, 5);
            this.tableLayoutPanelUnits.Controls.Add(this.lblMetricUnits, 0, 0);
            this.tableLayoutPanelUnits.Controls.Add(this.lblEnglishUnits, 0, 1);
            this.tableLayoutPanelUnits.Controls.Add(this.lblMinimum, 0, 2);
            this.tableLayoutPanelUnits.Controls.Add(this.txtMinimum, 1, 2);
            this.tableLayoutPanelUnits.Controls.Add(this.txtScaleFactor, 1, 4);
            this.tableLayoutPanelUnits.Controls.Add(this.txtMaximum, 1, 3);
            this.tableLayoutPanelUnits.Controls.Add(this.lblMaximum, 0, 3);
            this.tableLayoutPanelUnits.Controls.Add(this.lblConversionHint, 2, 4);
            this.tableLayoutPanelUnits.Controls.Add(this.txtMetricUnits, 1, 0);
            this.tableLayoutPanelUnits.Controls.Add(this.txtEnglishUnits, 1, 1);
            this.tableLayoutPanelUnits.Controls.Add(this.txtOffset, 1, 5);
            this.tableLayoutPanelUnits.Controls.Add(this.lblScaleFactor, 0, 4);
            this.tableLayoutPanelUnits.Name = "tableLayoutPanelUnits";
            // 
            // lblOffset
            // 
            resources.ApplyResources(this.lblOffset, "lblOffset");
            this.lblOffset.Name = "lblOffset";
            // 
            // lblMetricUnits
            // 
            resources.ApplyResources(this.lblMetricUnits, "lblMetricUnits");
            this.lblMetricUnits.Name = "lblMetricUnits";
            // 
            // lblEnglishUnits
            // 
            resources.ApplyResources(this.lblEnglishUnits, "lblEnglishUnits");
            this.lblEnglishUnits.Name = "lblEnglishUnits";
            // 
            // lblMinimum
            // 
            resources.ApplyResources(this.lblMinimum, "lblMinimum");
            this.lblMinimum.Name = "lblMinimum";
            // 
            // txtMinimum
            // 
            resources.ApplyResources(this.txtMinimum, "txtMinimum");
            this.txtMinimum.Name = "txtMinimum";
            this.txtMinimum.TextChanged += new EventHandler(this.txtMinimum_TextChanged);
            // 
            // txtScaleFactor
            // 
            resources.ApplyResources(this.txtScaleFactor, "txtScaleFactor");
            this.txtScaleFactor.Name = "txtScaleFactor";
            this.txtScaleFactor.TextChanged += new EventHandler(this.txtScaleFactor_TextChanged);
            // 
            // txtMaximum
            // 
            resources.ApplyResources(this.txtMaximum, "txtMaximum");
            this.txtMaximum.Name = "txtMaximum";
            this.txtMaximum.TextChanged += new EventHandler(this.txtMaximum_TextChanged);
            // 
            // lblMaximum
            // 
            resources.ApplyResources(this.lblMaximum, "lblMaximum");
            this.lblMaximum.Name = "lblMaximum";
            // 
            // lblConversionHint
            // 
            resources.ApplyResources(this.lblConversionHint, "lblConversionHint");
            this.lblConversionHint.Name = "lblConversionHint";
            this.tableLayoutPanelUnits.SetRowSpan(this.lblConversionHint, 2);
            // 
            // txtMetricUnits
            // 
            resources.ApplyResources(this.txtMetricUnits, "txtMetricUnits");
            this.txtMetricUnits.Name = "txtMetricUnits";
            // 
            // txtEnglishUnits
            // 
            resources.ApplyResources(this.txtEnglishUnits, "txtEnglishUnits");
            this.txtEnglishUnits.Name = "txtEnglishUnits";
            // 
            // txtOffset
            // 
            resources.ApplyResources(this.txtOffset, "txtOffset");
            this.txtOffset.Name = "txtOffset";
            this.txtOffset.TextChanged += new EventHandler(this.txtOffset_TextChanged);
            // 
            // lblScaleFactor
            // 
            resources.ApplyResources(this.lblScaleFactor, "lblScaleFactor");
            this.lblScaleFactor.Name = "lblScaleFactor";
            // 
            // groupBoxAdvanced
            // 
            this.groupBoxAdvanced.Controls.Add(this.tableLayoutPanelAdvanced);
            resources.ApplyResources(this.groupBoxAdvanced, "groupBoxAdvanced");
            this.groupBoxAdvanced.Name = "groupBoxAdvanced";
            this.tableLayoutPanelMain.SetRowSpan(this.groupBoxAdvanced, 2);
            this.groupBoxAdvanced.TabStop = false;
            // 
            // tableLayoutPanelAdvanced
            // 
            resources.ApplyResources(this.tableLayoutPanelAdvanced, "tableLayoutPanelAdvanced");
            this.tableLayoutPanelAdvanced.Controls.Add(this.lblOBD2Header, 0, 0);
            this.tableLayoutPanelAdvanced.Controls.Add(this.txbOBD2Header, 1, 0);
            this.tableLayoutPanelAdvanced.Controls.Add(this.lblOBD2Mode, 0, 2);
            this.tableLayoutPanelAdvanced.Controls.Add(this.txtOBD2Mode, 1, 2);
            this.tableLayoutPanelAdvanced.Controls.Add(this.lblPIDNumber, 0, 4);
            this.tableLayoutPanelAdvanced.Controls.Add(this.txtPIDNumber, 1, 4);
            this.tableLayoutPanelAdvanced.Controls.Add(this.lblFormula, 0, 6);
            this.tableLayoutPanelAdvanced.Controls.Add(this.tbFormula, 1, 6);
            this.tableLayoutPanelAdvanced.Controls.Add(this.lblFormulaHint, 1, 7);
            this.tableLayoutPanelAdvanced.Controls.Add(this.lblOBD2HeaderHint, 1, 1);
            this.tableLayoutPanelAdvanced.Controls.Add(this.lblOBD2ModeHint, 1, 3);
            this.tableLayoutPanelAdvanced.Controls.Add(this.lblPIDNumberHint, 1, 5);
            this.tableLayoutPanelAdvanced.Controls.Add(this.lblReceiveDataOffset, 0, 8);
            this.tableLayoutPanelAdvanced.Controls.Add(this.cbReceiveDataOffset, 1, 8);
            this.tableLayoutPanelAdvanced.Controls.Add(this.lblInfo, 0, 9);
            this.tableLayoutPanelAdvanced.Controls.Add(this.txtInfo, 1, 9);
            this.tableLayoutPanelAdvanced.Controls.Add(this.lblUpdatePriority, 0, 10);
            this.tableLayoutPanelAdvanced.Controls.Add(this.cbUpdatePriority, 1, 10);
            this.tableLayoutPanelAdvanced.Name = "tableLayoutPanelAdvanced";
            // 
            // lblOBD2Header
            // 
            resources.ApplyResources(this.lblOBD2Header, "lblOBD2Header");
            this.lblOBD2Header.Name = "lblOBD2Header";
            // 
            // txbOBD2Header
            // 
            resources.ApplyResources(this.txbOBD2Header, "txbOBD2Header");
            this.txbOBD2Header.Name = "txbOBD2Header";
            this.txbOBD2Header.TextChanged += new EventHandler(this.txbOBD2Header_TextChanged);
            // 
            // lblOBD2Mode
            // 
            resources.ApplyResources(this.lblOBD2Mode, "lblOBD2Mode");
            this.lblOBD2Mode.Name = "lblOBD2Mode";
            // 
            // txtOBD2Mode
            // 
            resources.ApplyResources(this.txtOBD2Mode, "txtOBD2Mode");
            this.txtOBD2Mode.Name = "txtOBD2Mode";
            // 
            // lblPIDNumber
            // 
            resources.ApplyResources(this.lblPIDNumber, "lblPIDNumber");
            this.lblPIDNumber.Name = "lblPIDNumber";
            // 
            // txtPIDNumber
            // 
            resources.ApplyResources(this.txtPIDNumber, "txtPIDNumber");
            this.txtPIDNumber.Name = "txtPIDNumber";
            // 
            // lblFormula
            // 
            resources.ApplyResources(this.lblFormula, "lblFormula");
            this.lblFormula.Name = "lblFormula";
            // 
            // tbFormula
            // 
            resources.ApplyResources(this.tbFormula, "tbFormula");
            this.tbFormula.Name = "tbFormula";
            this.tbFormula.TextChanged += new EventHandler(this.tbFormula_TextChanged);
            // 
            // lblFormulaHint
            // 
            resources.ApplyResources(this.lblFormulaHint, "lblFormulaHint");
            this.lblFormulaHint.Name = "lblFormulaHint";
            // 
            // lblOBD2HeaderHint
            // 
            resources.ApplyResources(this.lblOBD2HeaderHint, "lblOBD2HeaderHint");
            this.lblOBD2HeaderHint.Name = "lblOBD2HeaderHint";
            // 
            // lblOBD2ModeHint
            // 
            resources.ApplyResources(this.lblOBD2ModeHint, "lblOBD2ModeHint");
            this.lblOBD2ModeHint.Name = "lblOBD2ModeHint";
            // 
            // lblPIDNumberHint
            // 
            resources.ApplyResources(this.lblPIDNumberHint, "lblPIDNumberHint");
            this.lblPIDNumberHint.Name = "lblPIDNumberHint";
            // 
            // lblReceiveDataOffset
            // 
            resources.ApplyResources(this.lblReceiveDataOffset, "lblReceiveDataOffset");
            this.lblReceiveDataOffset.Name = "lblReceiveDataOffset";
            // 
            // cbReceiveDataOffset
            // 
            this.cbReceiveDataOffset.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbReceiveDataOffset.FormattingEnabled = true;
            resources.ApplyResources(this.cbReceiveDataOffset, "cbReceiveDataOffset");
            this.cbReceiveDataOffset.Name = "cbReceiveDataOffset";
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.Name = "lblInfo";
            // 
            // txtInfo
            // 
            this.txtInfo.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.txtInfo, "txtInfo");
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ReadOnly = true;
            // 
            // lblUpdatePriority
            // 
            resources.ApplyResources(this.lblUpdatePriority, "lblUpdatePriority");
            this.lblUpdatePriority.Name = "lblUpdatePriority";
            // 
            // cbUpdatePriority
            // 
            this.cbUpdatePriority.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbUpdatePriority.FormattingEnabled = true;
            resources.ApplyResources(this.cbUpdatePriority, "cbUpdatePriority");
            this.cbUpdatePriority.Name = "cbUpdatePriority";
            // 
            // tableLayoutPanelTest
            // 
            resources.ApplyResources(this.tableLayoutPanelTest, "tableLayoutPanelTest");
            this.tableLayoutPanelTest.Controls.Add(this.buttonTest, 0, 0);
            this.tableLayoutPanelTest.Controls.Add(this.testResult, 1, 0);
            this.tableLayoutPanelTest.Name = "tableLayoutPanelTest";
            // 
            // buttonTest
            // 
            resources.ApplyResources(this.buttonTest, "buttonTest");
            this.buttonTest.Name = "buttonTest";
            this.buttonTest.UseVisualStyleBackColor = true;
            this.buttonTest.Click += new EventHandler(this.buttonTest_Click);
            // 
            // testResult
            // 
            resources.ApplyResources(this.testResult, "testResult");
            this.testResult.Name = "testResult";
            // 
            // tableLayoutPanelWarning
            // 
            resources.ApplyResources(this.tableLayoutPanelWarning, "tableLayoutPanelWarning");
            this.tableLayoutPanelMain.SetColumnSpan(this.tableLayoutPanelWarning, 2);
            this.tableLayoutPanelWarning.Controls.Add(this.pictureBoxWarning, 0, 0);
            this.tableLayoutPanelWarning.Controls.Add(this.rawObdCommandWarning, 1, 0);
            this.tableLayoutPanelWarning.Name = "tableLayoutPanelWarning";
            // 
            // pictureBoxWarning
            // 
            resources.ApplyResources(this.pictureBoxWarning, "pictureBoxWarning");
            this.pictureBoxWarning.Image = Properties.Resources.Warning24x24;
            this.pictureBoxWarning.Name = "pictureBoxWarning";
            this.pictureBoxWarning.TabStop = false;
            // 
            // rawObdCommandWarning
            // 
            resources.ApplyResources(this.rawObdCommandWarning, "rawObdCommandWarning");
            this.rawObdCommandWarning.Name = "rawObdCommandWarning";
            // 
            // AdvancedUserPIDEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "AdvancedUserPIDEditor";
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.groupBoxGeneral.ResumeLayout(false);
            this.tableLayoutPanelGeneral.ResumeLayout(false);
            this.tableLayoutPanelGeneral.PerformLayout();
            this.groupBoxUnits.ResumeLayout(false);
            this.tableLayoutPanelUnits.ResumeLayout(false);
            this.tableLayoutPanelUnits.PerformLayout();
            this.groupBoxAdvanced.ResumeLayout(false);
            this.tableLayoutPanelAdvanced.ResumeLayout(false);
            this.tableLayoutPanelAdvanced.PerformLayout();
            this.tableLayoutPanelTest.ResumeLayout(false);
            this.tableLayoutPanelTest.PerformLayout();
            this.tableLayoutPanelWarning.ResumeLayout(false);
            this.tableLayoutPanelWarning.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
