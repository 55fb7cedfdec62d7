/*
 * Lets the user build or change a formula-based user PID inside a host dialog. Initialize must run
 * first: it stores the context and either starts a fresh CombinationUserPID or edits the result of
 * Clone on the given one, then fills the fields and the grid. Every add, delete or move changes
 * both the working PID and the grid's binding source, and afterwards the formula text is redrawn
 * from the PID and the button states are recomputed. Grid row changes and name edits raise
 * SetButtonState, so the host's OK button follows ButtonEnabled. The host reads the finished PID
 * through UserPID.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WelmeBex.Interfaces;
using UniqueId = App.Caching.UniqueId;
using WelmeBex.OBD2;
using WelmeBex.Utilities;

namespace WelmeBex.OBD2.Applications
{
    using WelmeBex.OBD2.Applications.Properties;
    /// <summary>
    /// A user-control for editing a user-defined PID.
    /// </summary>
    public partial class UserDefinedPIDEditor : UserControl, IHasDisplayOptions, IEnablesButton, IEditableUserPID
    {
        /// <summary>
        /// The user-defined PID being edited.
        /// </summary>
        CombinationUserPID userDefinedPIDBeingEdited;

        /// <summary>
        /// Default constructor for visual designer support.
        /// </summary>
        public UserDefinedPIDEditor()
        {
            InitializeComponent();
            // The items are added in the same order as the ValueType members (0, 1, 2) because
            // SelectedValueType casts the selected index straight to that enum. Reordering either
            // one breaks the mapping.
            this.comboBoxNewValueType.Items.Add(Resources.SAEPID);
            this.comboBoxNewValueType.Items.Add(Resources.UserDefinedPID);
            this.comboBoxNewValueType.Items.Add(Resources.Constant);
            // Setting the index raises SelectedIndexChanged, which puts the remembered PID in the
            // value box. Context is still null at this point, so the units boxes stay blank until
            // Initialize sets the PID again.
            this.comboBoxNewValueType.SelectedIndex = 0;
        }

        /// <summary>
        /// Gets the selected math operation.
        /// </summary>
        /// <value>The selected math operation.</value>
        private MathOperation SelectedMathOperation
        {
            // Add and the case where no radio button is checked both give Assignment. The other
            // three buttons each map to their own operation.
            get
            {
                MathOperation mathOp = MathOperation.Assignment;
                if (this.radioButtonAdd.Checked)
                {
                    mathOp = MathOperation.Assignment;
                }
                else if (this.radioButtonSubtract.Checked)
                {
                    mathOp = MathOperation.Subtraction;
                }
                else if (this.radioButtonMultiply.Checked)
                {
                    mathOp = MathOperation.Multiplication;
                }
                else if (this.radioButtonDivide.Checked)
                {
                    mathOp = MathOperation.Division;
                }
                return mathOp;
            }
        }

        /// <summary>
        /// Gets the selected value type.
        /// </summary>
        /// <value>The selected value type.</value>
        private ValueType SelectedValueType
        {
            get
            {
                // An index of -1 (nothing selected) casts to a value outside the enum, so it
                // matches none of the cases tested by the handlers.
                return (ValueType)this.comboBoxNewValueType.SelectedIndex;
            }
        }

        /// <summary>
        /// Holds the last selected PID.
        /// </summary>
        PID selectedPID = PID.SAE.VehicleSpeed;

        /// <summary>
        /// Gets or sets the selected PID.
        /// </summary>
        /// <value>The selected PID.</value>
        private PID SelectedPID
        {
            get
            {
                return this.selectedPID;
            }
            set
            {
                // The PID is stored even while Constant is selected, so switching back to a PID
                // type shows it again through the combo box handler.
                this.selectedPID = value;
                if (this.SelectedValueType == ValueType.SAE_PID || this.SelectedValueType == ValueType.User_PID)
                {
                    // Writing the text raises TextChanged, which enables the add button for PID
                    // types.
                    this.textBoxNewValue.Text = this.selectedPID.ToString();
                    // Before Initialize there is no context to look up units, so only the PID name
                    // is shown.
                    if (this.context != null)
                    {
                        Units rawUnits = this.context.ScanTool.GetUnits(this.selectedPID);
                        this.textBoxPIDEnglishUnits.Text = rawUnits.EnglishName;
                        this.textBoxPIDMetricUnits.Text = rawUnits.MetricName;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the user PID object that was edited.
        /// This allows the user to cancel out of the dialog without modifying anything.
        /// </summary>
        /// <value>The user defined PID.</value>
        public UserPID UserPID
        {
            // Each read copies the current name, units, category and active flag from the controls
            // into the working PID set up by Initialize and returns that same object. The host
            // should therefore read it only after the user confirms.
            get
            {
                // apply the data in the dialog to the user PID being edited
                this.userDefinedPIDBeingEdited.SetName(this.textBoxUserPIDName.Text);
                // Units takes the metric name first and the English name second, the same order
                // Initialize uses to read them back into the boxes.
                this.userDefinedPIDBeingEdited.SetUnits(new Units(this.textBoxMetricUnits.Text, this.textBoxEnglishUnits.Text));
                this.userDefinedPIDBeingEdited.Category = this.textBoxCategory.Text;
                this.userDefinedPIDBeingEdited.IsActive = this.checkBoxActive.Checked;
                return this.userDefinedPIDBeingEdited;
            }
        }

        /// <summary>
        /// Host services used for unit lookup, the PID selector and error reporting. Null until
        /// Initialize runs.
        /// </summary>
        IContext context;
        /// <summary>
        /// True when Initialize received no PID, which means a new one is being created. In that
        /// case ButtonEnabled also requires that the typed name not already exist.
        /// </summary>
        bool isNamePreExisting;

        /// <summary>
        /// Initializes the specified context.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="userPID">The user PID.</param>
        internal void Initialize(IContext context, CombinationUserPID userPID)
        {
            this.context = context;
            this.isNamePreExisting = (userPID == null);
            // Re-applies the remembered PID now that context is set, so the units boxes get
            // filled.
            this.SelectedPID = this.selectedPID; // this one method handles populating the units text box as well
            // For a new PID the name box stays editable, the grid stays empty and the method
            // returns early. The working PID gets the next free number from UserPIDManager and a
            // freshly created unique id.
            if (userPID == null)
            {
                // we are creating a new user PID, so initialize a few values for the user
                this.userDefinedPIDBeingEdited = new CombinationUserPID(String.Empty, UserPIDManager.GetNextAvailableUserPIDNumber(), Units.Empty, UniqueId.CreateId());
                return;
            }
            else
            {
                // we are editing an existing user PID

                // make a copy of the user PID to edit, so if the user cancels, we don't make any changes
                this.userDefinedPIDBeingEdited = userPID.Clone();

                // we don't want to let the user change the name of an existing user PID
                this.textBoxUserPIDName.ReadOnly = true;

                // initialize all the fields in the editor window
                this.textBoxUserPIDName.Text = this.userDefinedPIDBeingEdited.Name;
                this.textBoxCategory.Text = this.userDefinedPIDBeingEdited.Category;
                this.textBoxMetricUnits.Text = this.userDefinedPIDBeingEdited.Units.MetricName;
                this.textBoxEnglishUnits.Text = this.userDefinedPIDBeingEdited.Units.EnglishName;
                this.checkBoxActive.Checked = this.userDefinedPIDBeingEdited.IsActive;
                // Suspending binding while the list is rebuilt keeps the grid from reacting to
                // each item as it is added.
                this.bindingSourceFormulaOperations.SuspendBinding();
                try
                {
                    this.bindingSourceFormulaOperations.Clear();
                    foreach (UserDefinedOperation op in this.userDefinedPIDBeingEdited)
                    {
                        this.bindingSourceFormulaOperations.Add(op);
                    }
                }
                finally
                {
                    this.bindingSourceFormulaOperations.ResumeBinding();
                }
            }

            // we want to display the formula to the user
            this.DisplayFormulaAndError();
        }

        /// <summary>
        /// Rebuilds the binding source from the PID's operations in their current order; a null PID
        /// just empties the grid. This is used after a move, because the move changes the order
        /// only inside the PID.
        /// </summary>
        private void InitializeControlsFromUserDefinedPID(CombinationUserPID compoundPID)
        {
            this.bindingSourceFormulaOperations.SuspendBinding();
            try
            {
                this.bindingSourceFormulaOperations.Clear();
                if (compoundPID != null)
                {
                    foreach (UserDefinedOperation op in compoundPID)
                    {
                        this.bindingSourceFormulaOperations.Add(op);
                    }
                }
            }
            finally
            {
                this.bindingSourceFormulaOperations.ResumeBinding();
            }
        }

        /// <summary>
        /// Displays the error.
        /// </summary>
        /// <param name="exception">The exception.</param>
        private void DisplayError(Exception exception)
        {
            // Relies on context having been set by Initialize.
            this.context.StatusDisplay.DisplayError(exception);
        }

        /// <summary>
        /// Appends to both the PID and the grid list so the two stay in step, then refreshes the
        /// host's OK button (the grid raises no RowsAdded for a binding-source add under Mono).
        /// </summary>
        private void AddOperation(UserDefinedOperation op)
        {
            this.userDefinedPIDBeingEdited.AddOperation(op);
            this.bindingSourceFormulaOperations.Add(op);
            this.DisplayFormulaAndError();
            this.OnSetButtonState(new SetButtonStateEventArgs(this.ButtonEnabled));
        }

        /// <summary>
        /// Displays the formula.
        /// </summary>
        private void DisplayFormulaAndError()
        {
            // display the compound PID equation
            this.richTextBoxFormula.SelectionAlignment = HorizontalAlignment.Center;
            // The leading line break leaves one empty line above the formula text returned by
            // GetPIDFormula.
            this.richTextBoxFormula.Text = Environment.NewLine + this.userDefinedPIDBeingEdited.GetPIDFormula();
        }

        /// <summary>
        /// Moves the single selected step one place up when moveUp is true, otherwise one place
        /// down. Does nothing unless exactly one row is selected.
        /// </summary>
        private void DeleteSelectedOperationsFromFormula(bool moveUp)
        {
            if (this.dataGridViewOperations.SelectedRows.Count == 1)
            {
                try
                {
                    DataGridViewRow selectedRow = this.dataGridViewOperations.SelectedRows[0];
                    UserDefinedOperation op = (UserDefinedOperation)this.bindingSourceFormulaOperations[selectedRow.Index];
                    int selectRow;
                    if (moveUp)
                    {
                        this.userDefinedPIDBeingEdited.MoveOperationUp(op);
                        // Example: the row at index 2 moved up lands at index 1, so row 1 is the
                        // one re-selected after the reload.
                        selectRow = selectedRow.Index - 1;
                    }
                    else
                    {
                        this.userDefinedPIDBeingEdited.MoveOperationDown(op);
                        selectRow = selectedRow.Index + 1;
                    }

                    // reload the datagridview
                    this.InitializeControlsFromUserDefinedPID(this.userDefinedPIDBeingEdited);
                    for (int i = 0; i < this.dataGridViewOperations.Rows.Count; i++)
                    {
                        this.dataGridViewOperations.Rows[i].Selected = (i == selectRow);
                    }
                    this.dataGridViewOperations.Refresh();
                }
                finally
                {
                    // Runs in finally so the formula text matches the PID even if the move or the
                    // reload throws. The exception still reaches the button handler, which reports
                    // it.
                    this.DisplayFormulaAndError();
                }
            }
        }

        /// <summary>
        /// Sets Delete, Move Up and Move Down from the grid selection. The move buttons need
        /// exactly one selected row and at least two steps. With three steps, row 0 enables only
        /// Move Down, row 2 only Move Up, and row 1 both.
        /// </summary>
        private void buttonDelete_EnabledChanged()
        {
            this.buttonDelete.Enabled = this.dataGridViewOperations.SelectedRows.Count > 0;
            if (this.dataGridViewOperations.SelectedRows.Count == 1 && this.bindingSourceFormulaOperations.Count > 1)
            {
                this.buttonMoveUp.Enabled = this.dataGridViewOperations.SelectedRows[0].Index > 0;
                this.buttonMoveDown.Enabled = this.dataGridViewOperations.SelectedRows[0].Index < this.bindingSourceFormulaOperations.Count - 1;
            }
            else
            {
                this.buttonMoveDown.Enabled = false;
                this.buttonMoveUp.Enabled = false;
            }
        }

        private void buttonFind_Click(object sender, EventArgs e)
        {
            try
            {
                using (PopupDialogForm pdf = new PopupDialogForm())
                {
                    PIDSelector pidSelector = new PIDSelector();
                    // The flag passed is true only when User PID is the chosen value type.
                    pidSelector.Initialize(this.context, this.SelectedValueType == ValueType.User_PID);
                    pdf.SetUserControl(pidSelector);
                    // Cancel, or OK with nothing selected, keeps the previously chosen PID. The
                    // using block disposes the popup form in every case.
                    if (pdf.ShowDialog(this) == DialogResult.OK)
                    {
                        if (pidSelector.SelectedItem != null)
                        {
                            this.SelectedPID = pidSelector.SelectedItem.PID;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        /// <summary>
        /// Switching to a PID type makes the value box read-only, shows the Find button and the
        /// units, and re-applies the remembered PID to refresh the text. Switching to Constant
        /// makes the box editable and seeds it with a default constant.
        /// </summary>
        private void comboBoxNewValueType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (this.SelectedValueType)
                {
                    case ValueType.SAE_PID:
                    case ValueType.User_PID:
                        this.buttonFind.Visible = true;
                        this.textBoxNewValue.ReadOnly = true;
                        this.SelectedPID = this.selectedPID;
                        this.tableLayoutPanelUnits.Visible = true;
                        break;
                    case ValueType.Constant:
                        this.buttonFind.Visible = false;
                        this.textBoxNewValue.ReadOnly = false;
                        // Setting the text runs textBoxNewValue_TextChanged, which enables the add
                        // button only if the text parses as a double.
                        this.textBoxNewValue.Text = Resources.DefaultConstantValue;
                        this.tableLayoutPanelUnits.Visible = false;
                        break;
                    default: 
                        break;
                }
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }

        }

        private void textBoxNewValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.SelectedValueType == ValueType.SAE_PID || this.SelectedValueType == ValueType.User_PID)
                {
                    this.buttonAddToFormula.Enabled = true;
                }
                else
                {
                    double value;
                    // TryParse uses the current culture, as does Double.Parse in
                    // buttonAddToFormula_Click, so any text that enables the button also parses
                    // there.
                    this.buttonAddToFormula.Enabled = Double.TryParse(this.textBoxNewValue.Text, out value);
                }
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        private void buttonAddToFormula_Click(object sender, EventArgs e)
        {
            try
            {
                // op stays null only if the value type matches none of the three cases. Then
                // nothing is added, but the button states are still refreshed.
                UserDefinedOperation op = null;
                if (this.SelectedValueType == ValueType.Constant)
                {
                    op = new UserDefinedConstantOperation(this.SelectedMathOperation, Double.Parse(this.textBoxNewValue.Text));
                }
                else if (this.SelectedValueType == ValueType.SAE_PID || this.SelectedValueType == ValueType.User_PID)
                {
                    op = new UserDefinedPIDOperation(this.SelectedMathOperation, this.SelectedPID);
                }
                if (op != null)
                {
                    this.AddOperation(op);
                }

                // ensure the controls are enabled/disabled properly
                this.buttonDelete_EnabledChanged();
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        /// <summary>
        /// Handles the Click event of the buttonDelete control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // With no selected rows the click does nothing.
                if (this.dataGridViewOperations.SelectedRows.Count > 0)
                {
                    // suspend the binding source notifications until we're done updating it
                    this.bindingSourceFormulaOperations.SuspendBinding();
                    try
                    {
                        foreach (DataGridViewRow selectedRow in this.dataGridViewOperations.SelectedRows)
                        {
                            // update both the compound PID and the binding source
                            UserDefinedOperation op = (UserDefinedOperation)this.bindingSourceFormulaOperations[selectedRow.Index];
                            this.userDefinedPIDBeingEdited.RemoveOperation(op);
                            this.bindingSourceFormulaOperations.RemoveAt(selectedRow.Index);
                        }
                    }
                    finally
                    {
                        // Runs in finally so binding resumes, and the formula and buttons are
                        // refreshed, even if a removal throws.
                        this.bindingSourceFormulaOperations.ResumeBinding();
                        this.DisplayFormulaAndError();
                        this.buttonDelete_EnabledChanged();
                    }
                }
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        private void dataGridViewOperations_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                this.buttonDelete_EnabledChanged();
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        /// <summary>
        /// Wired to the name box's TextChanged, so every keystroke recomputes ButtonEnabled and
        /// notifies the host.
        /// </summary>
        private void userDefinedPIDEditor_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                this.OnSetButtonState(new SetButtonStateEventArgs(this.ButtonEnabled));
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        /// <summary>
        /// Adding a grid row changes the step count that ButtonEnabled depends on, so the host is
        /// notified again.
        /// </summary>
        private void dataGridViewOperations_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                this.OnSetButtonState(new SetButtonStateEventArgs(this.ButtonEnabled));
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        /// <summary>
        /// Removing a row can drop the step count to zero, which turns ButtonEnabled off.
        /// </summary>
        private void dataGridViewOperations_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                this.OnSetButtonState(new SetButtonStateEventArgs(this.ButtonEnabled));
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        /// <summary>
        /// Passes true so the selected step moves one place up. Errors from the move are reported
        /// through the status display.
        /// </summary>
        private void buttonMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                this.DeleteSelectedOperationsFromFormula(true);
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        private void buttonMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                this.DeleteSelectedOperationsFromFormula(false);
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the OK button for this object is enabled or not.
        /// </summary>
        /// <value><c>true</c> if button is enabled; otherwise, <c>false</c>.</value>
        public bool ButtonEnabled
        {
            get
            {
                // All three conditions must hold: a non-empty name, at least one step, and, for a
                // new PID, a name that UserPIDManager does not already know. Example: a new PID
                // with two steps and a name that already exists gives false. When an existing PID
                // is edited the name check is skipped and its name box is read-only.
                return !String.IsNullOrEmpty(this.textBoxUserPIDName.Text)
                    && this.bindingSourceFormulaOperations.Count > 0 
                    && (!this.isNamePreExisting || !UserPIDManager.DoesNameExist(this.textBoxUserPIDName.Text));
            }
        }

        /// <summary>
        /// Occurs when the ok button on this user-control needs to be enabled or disabled.
        /// </summary>
        public event EventHandler<SetButtonStateEventArgs> SetButtonState;

        /// <summary>
        /// Called when the ok button needs to be enabled or disabled.
        /// </summary>
        /// <param name="e">The <see cref="SetButtonStateEventArgs"/> instance containing the event data.</param>
        protected void OnSetButtonState(SetButtonStateEventArgs e)
        {
            // With no subscriber the notification is simply dropped.
            if (this.SetButtonState != null)
            {
                this.SetButtonState(this, e);
            }
        }

        /// <summary>
        /// Gets an icon for this object.
        /// </summary>
        /// <value>The icon.</value>
        public Icon Icon
        {
            // Returns null, so no icon is supplied for display.
            get { return null; }
        }

        /// <summary>
        /// Gets the title text for the object.
        /// </summary>
        /// <value>The title text.</value>
        public string TitleText
        {
            get
            {
                return Resources.UserDefinedPIDEditorCaption;
            }
        }

        /// <summary>
        /// The kinds of value that can be added to the formula.
        /// </summary>
        private enum ValueType
        {
            SAE_PID = 0,
            User_PID = 1,
            Constant = 2,
        }

        /// <summary>
        /// The grid's list of steps. It gives the properties of UserDefinedOperation for every
        /// item, so a grid whose first step is a PID also shows a constant step.
        /// </summary>
        private class OperationList : BindingList<UserDefinedOperation>, ITypedList
        {
            public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
            {
                return TypeDescriptor.GetProperties(typeof(UserDefinedOperation));
            }

            public string GetListName(PropertyDescriptor[] listAccessors)
            {
                return typeof(UserDefinedOperation).Name;
            }
        }
    }
}
