namespace WelmeBex.OBD2.Applications
{
    partial class UserDefinedPIDEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserDefinedPIDEditor));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelNewOperation = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxNewValue = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelNewValue = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelValueType = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxNewValueType = new System.Windows.Forms.ComboBox();
            this.labelValueType = new System.Windows.Forms.Label();
            this.labelNewValue = new System.Windows.Forms.Label();
            this.buttonFind = new System.Windows.Forms.Button();
            this.textBoxNewValue = new System.Windows.Forms.TextBox();
            this.tableLayoutPanelUnits = new System.Windows.Forms.TableLayoutPanel();
            this.labelPIDEnglishUnits = new System.Windows.Forms.Label();
            this.labelPIDMetricUnits = new System.Windows.Forms.Label();
            this.textBoxPIDEnglishUnits = new System.Windows.Forms.TextBox();
            this.textBoxPIDMetricUnits = new System.Windows.Forms.TextBox();
            this.groupBoxMathOperation = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelMathOperation = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonAdd = new System.Windows.Forms.RadioButton();
            this.radioButtonSubtract = new System.Windows.Forms.RadioButton();
            this.radioButtonMultiply = new System.Windows.Forms.RadioButton();
            this.radioButtonDivide = new System.Windows.Forms.RadioButton();
            this.groupBoxUserPID = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelUserPID = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelUserPIDProperties = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxEnglishUnits = new System.Windows.Forms.TextBox();
            this.labelEnglishUnits = new System.Windows.Forms.Label();
            this.labelUserPIDName = new System.Windows.Forms.Label();
            this.textBoxUserPIDName = new System.Windows.Forms.TextBox();
            this.labelMetricUnits = new System.Windows.Forms.Label();
            this.textBoxMetricUnits = new System.Windows.Forms.TextBox();
            this.checkBoxActive = new System.Windows.Forms.CheckBox();
            this.labelCategory = new System.Windows.Forms.Label();
            this.textBoxCategory = new System.Windows.Forms.TextBox();
            this.richTextBoxFormula = new System.Windows.Forms.RichTextBox();
            this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
            this.buttonAddToFormula = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonMoveUp = new System.Windows.Forms.Button();
            this.buttonMoveDown = new System.Windows.Forms.Button();
            this.dataGridViewOperations = new System.Windows.Forms.DataGridView();
            this.columnMathOperation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnUnits = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceFormulaOperations = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelNewOperation.SuspendLayout();
            this.groupBoxNewValue.SuspendLayout();
            this.tableLayoutPanelNewValue.SuspendLayout();
            this.tableLayoutPanelValueType.SuspendLayout();
            this.tableLayoutPanelUnits.SuspendLayout();
            this.groupBoxMathOperation.SuspendLayout();
            this.flowLayoutPanelMathOperation.SuspendLayout();
            this.groupBoxUserPID.SuspendLayout();
            this.tableLayoutPanelUserPID.SuspendLayout();
            this.tableLayoutPanelUserPIDProperties.SuspendLayout();
            this.tableLayoutPanelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOperations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceFormulaOperations)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelNewOperation, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxUserPID, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelButtons, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.dataGridViewOperations, 0, 3);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            // 
            // tableLayoutPanelNewOperation
            // 
            resources.ApplyResources(this.tableLayoutPanelNewOperation, "tableLayoutPanelNewOperation");
            this.tableLayoutPanelNewOperation.Controls.Add(this.groupBoxNewValue, 0, 0);
            this.tableLayoutPanelNewOperation.Controls.Add(this.groupBoxMathOperation, 1, 0);
            this.tableLayoutPanelNewOperation.Name = "tableLayoutPanelNewOperation";
            // 
            // groupBoxNewValue
            // 
            this.groupBoxNewValue.Controls.Add(this.tableLayoutPanelNewValue);
            resources.ApplyResources(this.groupBoxNewValue, "groupBoxNewValue");
            this.groupBoxNewValue.Name = "groupBoxNewValue";
            this.groupBoxNewValue.TabStop = false;
            // 
            // tableLayoutPanelNewValue
            // 
            resources.ApplyResources(this.tableLayoutPanelNewValue, "tableLayoutPanelNewValue");
            this.tableLayoutPanelNewValue.Controls.Add(this.tableLayoutPanelValueType, 0, 0);
            this.tableLayoutPanelNewValue.Controls.Add(this.tableLayoutPanelUnits, 0, 1);
            this.tableLayoutPanelNewValue.Name = "tableLayoutPanelNewValue";
            // 
            // tableLayoutPanelValueType
            // 
            resources.ApplyResources(this.tableLayoutPanelValueType, "tableLayoutPanelValueType");
            this.tableLayoutPanelValueType.Controls.Add(this.comboBoxNewValueType, 1, 0);
            this.tableLayoutPanelValueType.Controls.Add(this.labelValueType, 0, 0);
            this.tableLayoutPanelValueType.Controls.Add(this.labelNewValue, 0, 1);
            this.tableLayoutPanelValueType.Controls.Add(this.buttonFind, 2, 1);
            this.tableLayoutPanelValueType.Controls.Add(this.textBoxNewValue, 1, 1);
            this.tableLayoutPanelValueType.Name = "tableLayoutPanelValueType";
            // 
            // comboBoxNewValueType
            // 
            resources.ApplyResources(this.comboBoxNewValueType, "comboBoxNewValueType");
            this.comboBoxNewValueType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNewValueType.FormattingEnabled = true;
            this.comboBoxNewValueType.Name = "comboBoxNewValueType";
            this.comboBoxNewValueType.SelectedIndexChanged += new System.EventHandler(this.comboBoxNewValueType_SelectedIndexChanged);
            // 
            // labelValueType
            // 
            resources.ApplyResources(this.labelValueType, "labelValueType");
            this.labelValueType.Name = "labelValueType";
            // 
            // labelNewValue
            // 
            resources.ApplyResources(this.labelNewValue, "labelNewValue");
            this.labelNewValue.Name = "labelNewValue";
            // 
            // buttonFind
            // 
            resources.ApplyResources(this.buttonFind, "buttonFind");
            this.buttonFind.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Find16x16;
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.UseVisualStyleBackColor = true;
            this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);
            // 
            // textBoxNewValue
            // 
            resources.ApplyResources(this.textBoxNewValue, "textBoxNewValue");
            this.textBoxNewValue.Name = "textBoxNewValue";
            this.textBoxNewValue.TextChanged += new System.EventHandler(this.textBoxNewValue_TextChanged);
            // 
            // tableLayoutPanelUnits
            // 
            resources.ApplyResources(this.tableLayoutPanelUnits, "tableLayoutPanelUnits");
            this.tableLayoutPanelUnits.Controls.Add(this.labelPIDEnglishUnits, 1, 0);
            this.tableLayoutPanelUnits.Controls.Add(this.labelPIDMetricUnits, 1, 1);
            this.tableLayoutPanelUnits.Controls.Add(this.textBoxPIDEnglishUnits, 2, 0);
            this.tableLayoutPanelUnits.Controls.Add(this.textBoxPIDMetricUnits, 2, 1);
            this.tableLayoutPanelUnits.Name = "tableLayoutPanelUnits";
            // 
            // labelPIDEnglishUnits
            // 
            resources.ApplyResources(this.labelPIDEnglishUnits, "labelPIDEnglishUnits");
            this.labelPIDEnglishUnits.Name = "labelPIDEnglishUnits";
            // 
            // labelPIDMetricUnits
            // 
            resources.ApplyResources(this.labelPIDMetricUnits, "labelPIDMetricUnits");
            this.labelPIDMetricUnits.Name = "labelPIDMetricUnits";
            // 
            // textBoxPIDEnglishUnits
            // 
            resources.ApplyResources(this.textBoxPIDEnglishUnits, "textBoxPIDEnglishUnits");
            this.textBoxPIDEnglishUnits.Name = "textBoxPIDEnglishUnits";
            this.textBoxPIDEnglishUnits.ReadOnly = true;
            // 
            // textBoxPIDMetricUnits
            // 
            resources.ApplyResources(this.textBoxPIDMetricUnits, "textBoxPIDMetricUnits");
            this.textBoxPIDMetricUnits.Name = "textBoxPIDMetricUnits";
            this.textBoxPIDMetricUnits.ReadOnly = true;
            // 
            // groupBoxMathOperation
            // 
            this.groupBoxMathOperation.Controls.Add(this.flowLayoutPanelMathOperation);
            resources.ApplyResources(this.groupBoxMathOperation, "groupBoxMathOperation");
            this.groupBoxMathOperation.Name = "groupBoxMathOperation";
            this.groupBoxMathOperation.TabStop = false;
            // 
            // flowLayoutPanelMathOperation
            // 
            this.flowLayoutPanelMathOperation.Controls.Add(this.radioButtonAdd);
            this.flowLayoutPanelMathOperation.Controls.Add(this.radioButtonSubtract);
            this.flowLayoutPanelMathOperation.Controls.Add(this.radioButtonMultiply);
            this.flowLayoutPanelMathOperation.Controls.Add(this.radioButtonDivide);
            resources.ApplyResources(this.flowLayoutPanelMathOperation, "flowLayoutPanelMathOperation");
            this.flowLayoutPanelMathOperation.Name = "flowLayoutPanelMathOperation";
            // 
            // radioButtonAdd
            // 
            resources.ApplyResources(this.radioButtonAdd, "radioButtonAdd");
            this.radioButtonAdd.Checked = true;
            this.radioButtonAdd.Name = "radioButtonAdd";
            this.radioButtonAdd.TabStop = true;
            this.radioButtonAdd.UseVisualStyleBackColor = true;
            // 
            // radioButtonSubtract
            // 
            resources.ApplyResources(this.radioButtonSubtract, "radioButtonSubtract");
            this.radioButtonSubtract.Name = "radioButtonSubtract";
            this.radioButtonSubtract.UseVisualStyleBackColor = true;
            // 
            // radioButtonMultiply
            // 
            resources.ApplyResources(this.radioButtonMultiply, "radioButtonMultiply");
            this.radioButtonMultiply.Name = "radioButtonMultiply";
            this.radioButtonMultiply.UseVisualStyleBackColor = true;
            // 
            // radioButtonDivide
            // 
            resources.ApplyResources(this.radioButtonDivide, "radioButtonDivide");
            this.radioButtonDivide.Name = "radioButtonDivide";
            this.radioButtonDivide.UseVisualStyleBackColor = true;
            // 
            // groupBoxUserPID
            // 
            this.groupBoxUserPID.Controls.Add(this.tableLayoutPanelUserPID);
            resources.ApplyResources(this.groupBoxUserPID, "groupBoxUserPID");
            this.groupBoxUserPID.Name = "groupBoxUserPID";
            this.groupBoxUserPID.TabStop = false;
            // 
            // tableLayoutPanelUserPID
            // 
            resources.ApplyResources(this.tableLayoutPanelUserPID, "tableLayoutPanelUserPID");
            this.tableLayoutPanelUserPID.Controls.Add(this.tableLayoutPanelUserPIDProperties, 0, 0);
            this.tableLayoutPanelUserPID.Controls.Add(this.richTextBoxFormula, 0, 1);
            this.tableLayoutPanelUserPID.Name = "tableLayoutPanelUserPID";
            // 
            // tableLayoutPanelUserPIDProperties
            // 
            resources.ApplyResources(this.tableLayoutPanelUserPIDProperties, "tableLayoutPanelUserPIDProperties");
            this.tableLayoutPanelUserPIDProperties.Controls.Add(this.textBoxEnglishUnits, 5, 0);
            this.tableLayoutPanelUserPIDProperties.Controls.Add(this.labelEnglishUnits, 4, 0);
            this.tableLayoutPanelUserPIDProperties.Controls.Add(this.labelUserPIDName, 0, 0);
            this.tableLayoutPanelUserPIDProperties.Controls.Add(this.textBoxUserPIDName, 1, 0);
            this.tableLayoutPanelUserPIDProperties.Controls.Add(this.labelMetricUnits, 4, 1);
            this.tableLayoutPanelUserPIDProperties.Controls.Add(this.textBoxMetricUnits, 5, 1);
            this.tableLayoutPanelUserPIDProperties.Controls.Add(this.checkBoxActive, 2, 0);
            this.tableLayoutPanelUserPIDProperties.Controls.Add(this.labelCategory, 0, 1);
            this.tableLayoutPanelUserPIDProperties.Controls.Add(this.textBoxCategory, 1, 1);
            this.tableLayoutPanelUserPIDProperties.Name = "tableLayoutPanelUserPIDProperties";
            // 
            // textBoxEnglishUnits
            // 
            resources.ApplyResources(this.textBoxEnglishUnits, "textBoxEnglishUnits");
            this.textBoxEnglishUnits.Name = "textBoxEnglishUnits";
            // 
            // labelEnglishUnits
            // 
            resources.ApplyResources(this.labelEnglishUnits, "labelEnglishUnits");
            this.labelEnglishUnits.Name = "labelEnglishUnits";
            // 
            // labelUserPIDName
            // 
            resources.ApplyResources(this.labelUserPIDName, "labelUserPIDName");
            this.labelUserPIDName.Name = "labelUserPIDName";
            // 
            // textBoxUserPIDName
            // 
            resources.ApplyResources(this.textBoxUserPIDName, "textBoxUserPIDName");
            this.textBoxUserPIDName.Name = "textBoxUserPIDName";
            this.textBoxUserPIDName.TextChanged += new System.EventHandler(this.userDefinedPIDEditor_EnabledChanged);
            // 
            // labelMetricUnits
            // 
            resources.ApplyResources(this.labelMetricUnits, "labelMetricUnits");
            this.labelMetricUnits.Name = "labelMetricUnits";
            // 
            // textBoxMetricUnits
            // 
            resources.ApplyResources(this.textBoxMetricUnits, "textBoxMetricUnits");
            this.textBoxMetricUnits.Name = "textBoxMetricUnits";
            // 
            // checkBoxActive
            // 
            resources.ApplyResources(this.checkBoxActive, "checkBoxActive");
            this.checkBoxActive.Checked = true;
            this.checkBoxActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxActive.Name = "checkBoxActive";
            this.checkBoxActive.UseVisualStyleBackColor = true;
            // 
            // labelCategory
            // 
            resources.ApplyResources(this.labelCategory, "labelCategory");
            this.labelCategory.Name = "labelCategory";
            // 
            // textBoxCategory
            // 
            resources.ApplyResources(this.textBoxCategory, "textBoxCategory");
            this.textBoxCategory.Name = "textBoxCategory";
            // 
            // richTextBoxFormula
            // 
            this.richTextBoxFormula.BackColor = System.Drawing.Color.White;
            this.richTextBoxFormula.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.richTextBoxFormula, "richTextBoxFormula");
            this.richTextBoxFormula.Name = "richTextBoxFormula";
            this.richTextBoxFormula.ReadOnly = true;
            // 
            // tableLayoutPanelButtons
            // 
            resources.ApplyResources(this.tableLayoutPanelButtons, "tableLayoutPanelButtons");
            this.tableLayoutPanelButtons.Controls.Add(this.buttonAddToFormula, 1, 0);
            this.tableLayoutPanelButtons.Controls.Add(this.buttonDelete, 3, 0);
            this.tableLayoutPanelButtons.Controls.Add(this.buttonMoveUp, 5, 0);
            this.tableLayoutPanelButtons.Controls.Add(this.buttonMoveDown, 7, 0);
            this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
            // 
            // buttonAddToFormula
            // 
            resources.ApplyResources(this.buttonAddToFormula, "buttonAddToFormula");
            this.buttonAddToFormula.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Add16x16;
            this.buttonAddToFormula.Name = "buttonAddToFormula";
            this.buttonAddToFormula.UseVisualStyleBackColor = true;
            this.buttonAddToFormula.Click += new System.EventHandler(this.buttonAddToFormula_Click);
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Delete16x16;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonMoveUp
            // 
            resources.ApplyResources(this.buttonMoveUp, "buttonMoveUp");
            this.buttonMoveUp.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Up16x16;
            this.buttonMoveUp.Name = "buttonMoveUp";
            this.buttonMoveUp.UseVisualStyleBackColor = true;
            this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
            // 
            // buttonMoveDown
            // 
            resources.ApplyResources(this.buttonMoveDown, "buttonMoveDown");
            this.buttonMoveDown.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Down16x16;
            this.buttonMoveDown.Name = "buttonMoveDown";
            this.buttonMoveDown.UseVisualStyleBackColor = true;
            this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveDown_Click);
            // 
            // dataGridViewOperations
            // 
            this.dataGridViewOperations.AllowUserToAddRows = false;
            this.dataGridViewOperations.AllowUserToDeleteRows = false;
            this.dataGridViewOperations.AutoGenerateColumns = false;
            this.dataGridViewOperations.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewOperations.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewOperations.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewOperations.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnMathOperation,
            this.columnValue,
            this.columnUnits});
            this.dataGridViewOperations.DataSource = this.bindingSourceFormulaOperations;
            resources.ApplyResources(this.dataGridViewOperations, "dataGridViewOperations");
            this.dataGridViewOperations.Name = "dataGridViewOperations";
            this.dataGridViewOperations.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewOperations.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridViewOperations_RowsAdded);
            this.dataGridViewOperations.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dataGridViewOperations_RowsRemoved);
            this.dataGridViewOperations.SelectionChanged += new System.EventHandler(this.dataGridViewOperations_SelectionChanged);
            // 
            // columnMathOperation
            // 
            this.columnMathOperation.DataPropertyName = "MathOperation";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            this.columnMathOperation.DefaultCellStyle = dataGridViewCellStyle2;
            this.columnMathOperation.FillWeight = 20F;
            resources.ApplyResources(this.columnMathOperation, "columnMathOperation");
            this.columnMathOperation.Name = "columnMathOperation";
            this.columnMathOperation.ReadOnly = true;
            // 
            // columnValue
            // 
            this.columnValue.DataPropertyName = "Value";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnValue.DefaultCellStyle = dataGridViewCellStyle3;
            this.columnValue.FillWeight = 50F;
            resources.ApplyResources(this.columnValue, "columnValue");
            this.columnValue.Name = "columnValue";
            this.columnValue.ReadOnly = true;
            // 
            // columnUnits
            // 
            this.columnUnits.DataPropertyName = "Units";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnUnits.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.columnUnits, "columnUnits");
            this.columnUnits.Name = "columnUnits";
            this.columnUnits.ReadOnly = true;
            // 
            // bindingSourceFormulaOperations
            // 
            this.bindingSourceFormulaOperations.DataSource = new OperationList();
            // 
            // UserDefinedPIDEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "UserDefinedPIDEditor";
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelNewOperation.ResumeLayout(false);
            this.groupBoxNewValue.ResumeLayout(false);
            this.tableLayoutPanelNewValue.ResumeLayout(false);
            this.tableLayoutPanelValueType.ResumeLayout(false);
            this.tableLayoutPanelValueType.PerformLayout();
            this.tableLayoutPanelUnits.ResumeLayout(false);
            this.tableLayoutPanelUnits.PerformLayout();
            this.groupBoxMathOperation.ResumeLayout(false);
            this.flowLayoutPanelMathOperation.ResumeLayout(false);
            this.flowLayoutPanelMathOperation.PerformLayout();
            this.groupBoxUserPID.ResumeLayout(false);
            this.tableLayoutPanelUserPID.ResumeLayout(false);
            this.tableLayoutPanelUserPIDProperties.ResumeLayout(false);
            this.tableLayoutPanelUserPIDProperties.PerformLayout();
            this.tableLayoutPanelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOperations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceFormulaOperations)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelNewOperation;
        private System.Windows.Forms.GroupBox groupBoxNewValue;
        private System.Windows.Forms.GroupBox groupBoxMathOperation;
        private System.Windows.Forms.ComboBox comboBoxNewValueType;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelNewValue;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelValueType;
        private System.Windows.Forms.Label labelValueType;
        private System.Windows.Forms.Label labelNewValue;
        private System.Windows.Forms.Button buttonFind;
        private System.Windows.Forms.TextBox textBoxNewValue;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelMathOperation;
        private System.Windows.Forms.RadioButton radioButtonAdd;
        private System.Windows.Forms.RadioButton radioButtonSubtract;
        private System.Windows.Forms.RadioButton radioButtonMultiply;
        private System.Windows.Forms.RadioButton radioButtonDivide;
        private System.Windows.Forms.GroupBox groupBoxUserPID;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelUserPID;
        private System.Windows.Forms.Label labelUserPIDName;
        private System.Windows.Forms.Label labelEnglishUnits;
        private System.Windows.Forms.TextBox textBoxUserPIDName;
        private System.Windows.Forms.TextBox textBoxEnglishUnits;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelUserPIDProperties;
        private System.Windows.Forms.RichTextBox richTextBoxFormula;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtons;
        private System.Windows.Forms.Button buttonAddToFormula;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.DataGridView dataGridViewOperations;
        private System.Windows.Forms.BindingSource bindingSourceFormulaOperations;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnMathOperation;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnUnits;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelUnits;
        private System.Windows.Forms.Label labelPIDEnglishUnits;
        private System.Windows.Forms.Label labelPIDMetricUnits;
        private System.Windows.Forms.TextBox textBoxPIDEnglishUnits;
        private System.Windows.Forms.TextBox textBoxPIDMetricUnits;
        private System.Windows.Forms.Label labelMetricUnits;
        private System.Windows.Forms.TextBox textBoxMetricUnits;
        private System.Windows.Forms.CheckBox checkBoxActive;
        private System.Windows.Forms.Button buttonMoveUp;
        private System.Windows.Forms.Button buttonMoveDown;
        private System.Windows.Forms.Label labelCategory;
        private System.Windows.Forms.TextBox textBoxCategory;
    }
}
