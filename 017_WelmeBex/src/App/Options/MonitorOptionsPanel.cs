/*
 * Lets the user edit an emissions readiness standard: a state, county and years text, six
 * required-monitor check boxes and a count of monitors allowed to be incomplete. The Options
 * property is the only exchange point. It builds a fresh ReadinessStandard from the controls on
 * read and pushes a standard's values into them on write. The constructor must run
 * InitializeComponent before ApplyResourceStrings, because the latter writes into controls the
 * former creates, and the resource text then replaces the designer's placeholder text.
 */
using App.Text;
using System;
using System.Drawing;
using System.Windows.Forms;
using WelmeBex.Resources;
using WelmeBex;
using WelmeBex.OBD2;

namespace App.Options
{
    public class MonitorOptionsPanel : UserControl, IHasDisplayOptions, IApplyResources
    {
        /// <summary>
        /// Designer container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel _tableLayoutPanel;
        private GroupBox _hardwareGroupBox;
        private FlowLayoutPanel _hardwareFlowLayoutPanel;
        private CheckBox _hasCatalystCheckBox;
        private CheckBox _hasHeatedCatalystCheckBox;
        private CheckBox _hasEvaporativeSystemCheckBox;
        private CheckBox _hasSecondaryAirSystemCheckBox;
        private CheckBox _hasAcSystemCheckBox;
        private CheckBox _hasO2SensorCheckBox;
        private FlowLayoutPanel _filterFlowLayoutPanel;
        private Label _incompleteMonitorsLabel;
        /// <summary>
        /// Holds the boxed integers 0 to 3, so an item's index equals its value and the Options
        /// getter can cast SelectedItem straight back to int.
        /// </summary>
        private ComboBox _applyToComboBox;
        private Label _stateLabel;
        private TextBox _stateTextBox;
        private Label _countyLabel;
        private TextBox _countyTextBox;
        private Label _yearLabel;
        private TextBox _yearTextBox;

        #region Constructor

        public MonitorOptionsPanel()
        {
            InitializeComponent();
            ApplyResourceStrings();
            // Index 2 preselects an allowance of two incomplete monitors, so SelectedItem already
            // has a value to unbox when Options is first read.
            _applyToComboBox.Items.AddRange(new object[] { 0, 1, 2, 3 });
            _applyToComboBox.SelectedIndex = 2;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each read builds a new value from the current control states; nothing is cached between
        /// reads. The six check boxes are the standard's six required monitors, in the order the
        /// standard takes them.
        /// </summary>
        internal ReadinessStandard Options
        {
            get
            {
                return new ReadinessStandard(_stateTextBox.Text, _countyTextBox.Text, _yearTextBox.Text,
                    _hasCatalystCheckBox.Checked, _hasHeatedCatalystCheckBox.Checked, _hasEvaporativeSystemCheckBox.Checked,
                    _hasSecondaryAirSystemCheckBox.Checked, _hasAcSystemCheckBox.Checked, _hasO2SensorCheckBox.Checked,
                    (int)_applyToComboBox.SelectedItem);
            }
            set
            {
                _stateTextBox.Text = value.State;
                _countyTextBox.Text = value.County;
                _yearTextBox.Text = value.Years;
                _hasCatalystCheckBox.Checked = value.CatRequired;
                _hasHeatedCatalystCheckBox.Checked = value.EvapRequired;
                _hasEvaporativeSystemCheckBox.Checked = value.SecAirRequired;
                _hasSecondaryAirSystemCheckBox.Checked = value.O2Required;
                _hasAcSystemCheckBox.Checked = value.O2HeaterRequired;
                _hasO2SensorCheckBox.Checked = value.EGRRequired;
                // Only indexes 0 to Items.Count - 1 are accepted. With four items, 3 selects the
                // last entry while 4 or -1 throws, and by then the text boxes and check boxes
                // above have already been updated.
                if (value.AllowedNotComplete >= 0 &&
                    value.AllowedNotComplete < _applyToComboBox.Items.Count)
                    _applyToComboBox.SelectedIndex = value.AllowedNotComplete;
                else
                    throw new Exception((string)StringDecoder.DecodeText634());
            }
        }

        #endregion

        #region IApplyResources Members

        /// <summary>
        /// Relabels every caption from the resources and leaves the text boxes, check states and
        /// combo box items unchanged.
        /// </summary>
        public void ApplyResourceStrings()
        {
            _hasCatalystCheckBox.Text = Hardware.Labels.CatalystText();
            _hasHeatedCatalystCheckBox.Text = Hardware.Labels.HeatedCatalystText();
            _hasEvaporativeSystemCheckBox.Text = Hardware.Labels.EvaporativeSystemText();
            _hasSecondaryAirSystemCheckBox.Text = Hardware.Labels.SecondaryAirSystemText();
            _hasO2SensorCheckBox.Text = Hardware.Labels.O2SensorText();
            _hasAcSystemCheckBox.Text = Hardware.Labels.AcSystemText();

            _hardwareGroupBox.Text = WelmeBex.Resources.General.Strings.RequiredMonitorsText;
            _stateLabel.Text = WelmeBex.Resources.General.Strings.StateText;
            _countyLabel.Text = WelmeBex.Resources.General.Strings.CountyText;
            _yearLabel.Text = WelmeBex.Resources.General.Strings.YearsText;
            _incompleteMonitorsLabel.Text = WelmeBex.Resources.General.Strings.AllowedNotCompleteMonitorsText;
        }

        #endregion

        #region IHasDisplayOptions Members

        public Icon Icon
        {
            // No icon is supplied for this panel, so callers get null.
            get { return null; }
        }

        public string TitleText
        {
            get { return WelmeBex.Resources.General.Strings.EmissionsReadinessStandardText; }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a two-column table of equal halves, with the state, county, years and allowance
        /// inputs flowing top-down in the left column and the grouped check boxes in the right; the
        /// designer text set here is overwritten by ApplyResourceStrings.
        /// </summary>
        private void InitializeComponent()
        {
            _tableLayoutPanel = new TableLayoutPanel();
            _hardwareGroupBox = new GroupBox();
            _hardwareFlowLayoutPanel = new FlowLayoutPanel();
            _hasCatalystCheckBox = new CheckBox();
            _hasHeatedCatalystCheckBox = new CheckBox();
            _hasEvaporativeSystemCheckBox = new CheckBox();
            _hasSecondaryAirSystemCheckBox = new CheckBox();
            _hasAcSystemCheckBox = new CheckBox();
            _hasO2SensorCheckBox = new CheckBox();
            _filterFlowLayoutPanel = new FlowLayoutPanel();
            _stateLabel = new Label();
            _stateTextBox = new TextBox();
            _countyLabel = new Label();
            _countyTextBox = new TextBox();
            _yearLabel = new Label();
            _yearTextBox = new TextBox();
            _incompleteMonitorsLabel = new Label();
            _applyToComboBox = new ComboBox();
            _tableLayoutPanel.SuspendLayout();
            _hardwareGroupBox.SuspendLayout();
            _hardwareFlowLayoutPanel.SuspendLayout();
            _filterFlowLayoutPanel.SuspendLayout();
            SuspendLayout();

            _tableLayoutPanel.ColumnCount = 2;
            _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            _tableLayoutPanel.Controls.Add(_hardwareGroupBox, 1, 0);
            _tableLayoutPanel.Controls.Add(_filterFlowLayoutPanel, 0, 0);
            _tableLayoutPanel.Dock = DockStyle.Fill;
            _tableLayoutPanel.Location = new Point(0, 0);
            _tableLayoutPanel.Name = (string)StringDecoder.DecodeText087();
            _tableLayoutPanel.RowCount = 1;
            _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            _tableLayoutPanel.Size = new Size(461, 189);
            _tableLayoutPanel.TabIndex = 0;

            _hardwareGroupBox.Controls.Add(_hardwareFlowLayoutPanel);
            _hardwareGroupBox.Dock = DockStyle.Fill;
            _hardwareGroupBox.Location = new Point(233, 3);
            _hardwareGroupBox.Name = (string)StringDecoder.DecodeText606();
            _hardwareGroupBox.Size = new Size(225, 183);
            _hardwareGroupBox.TabIndex = 0;
            _hardwareGroupBox.TabStop = false;
            _hardwareGroupBox.Text = (string)StringDecoder.DecodeText607();

            _hardwareFlowLayoutPanel.Controls.Add(_hasCatalystCheckBox);
            _hardwareFlowLayoutPanel.Controls.Add(_hasHeatedCatalystCheckBox);
            _hardwareFlowLayoutPanel.Controls.Add(_hasEvaporativeSystemCheckBox);
            _hardwareFlowLayoutPanel.Controls.Add(_hasSecondaryAirSystemCheckBox);
            _hardwareFlowLayoutPanel.Controls.Add(_hasAcSystemCheckBox);
            _hardwareFlowLayoutPanel.Controls.Add(_hasO2SensorCheckBox);
            _hardwareFlowLayoutPanel.Dock = DockStyle.Fill;
            _hardwareFlowLayoutPanel.FlowDirection = FlowDirection.TopDown;
            _hardwareFlowLayoutPanel.Location = new Point(3, 16);
            _hardwareFlowLayoutPanel.Name = (string)StringDecoder.DecodeText608();
            _hardwareFlowLayoutPanel.Padding = new Padding(3);
            _hardwareFlowLayoutPanel.Size = new Size(219, 164);
            _hardwareFlowLayoutPanel.TabIndex = 0;

            _hasCatalystCheckBox.AutoSize = true;
            _hasCatalystCheckBox.Location = new Point(6, 6);
            _hasCatalystCheckBox.Name = (string)StringDecoder.DecodeText609();
            _hasCatalystCheckBox.Size = new Size(63, 17);
            _hasCatalystCheckBox.TabIndex = 0;
            _hasCatalystCheckBox.Text = (string)StringDecoder.DecodeText610();
            _hasCatalystCheckBox.UseVisualStyleBackColor = true;

            _hasHeatedCatalystCheckBox.AutoSize = true;
            _hasHeatedCatalystCheckBox.Location = new Point(6, 29);
            _hasHeatedCatalystCheckBox.Name = (string)StringDecoder.DecodeText611();
            _hasHeatedCatalystCheckBox.Size = new Size(88, 17);
            _hasHeatedCatalystCheckBox.TabIndex = 1;
            _hasHeatedCatalystCheckBox.Text = (string)StringDecoder.DecodeText612();
            _hasHeatedCatalystCheckBox.UseVisualStyleBackColor = true;

            _hasEvaporativeSystemCheckBox.AutoSize = true;
            _hasEvaporativeSystemCheckBox.Location = new Point(6, 52);
            _hasEvaporativeSystemCheckBox.Name = (string)StringDecoder.DecodeText613();
            _hasEvaporativeSystemCheckBox.Size = new Size(129, 17);
            _hasEvaporativeSystemCheckBox.TabIndex = 2;
            _hasEvaporativeSystemCheckBox.Text = (string)StringDecoder.DecodeText614();
            _hasEvaporativeSystemCheckBox.UseVisualStyleBackColor = true;

            _hasSecondaryAirSystemCheckBox.AutoSize = true;
            _hasSecondaryAirSystemCheckBox.Location = new Point(6, 75);
            _hasSecondaryAirSystemCheckBox.Name = (string)StringDecoder.DecodeText615();
            _hasSecondaryAirSystemCheckBox.Size = new Size(98, 17);
            _hasSecondaryAirSystemCheckBox.TabIndex = 3;
            _hasSecondaryAirSystemCheckBox.Text = (string)StringDecoder.DecodeText616();
            _hasSecondaryAirSystemCheckBox.UseVisualStyleBackColor = true;

            _hasAcSystemCheckBox.AutoSize = true;
            _hasAcSystemCheckBox.Location = new Point(6, 98);
            _hasAcSystemCheckBox.Name = (string)StringDecoder.DecodeText617();
            _hasAcSystemCheckBox.Size = new Size(133, 17);
            _hasAcSystemCheckBox.TabIndex = 4;
            _hasAcSystemCheckBox.Text = (string)StringDecoder.DecodeText618();
            _hasAcSystemCheckBox.UseVisualStyleBackColor = true;

            _hasO2SensorCheckBox.AutoSize = true;
            _hasO2SensorCheckBox.Location = new Point(6, 121);
            _hasO2SensorCheckBox.Name = (string)StringDecoder.DecodeText619();
            _hasO2SensorCheckBox.Size = new Size(86, 17);
            _hasO2SensorCheckBox.TabIndex = 5;
            _hasO2SensorCheckBox.Text = (string)StringDecoder.DecodeText620();
            _hasO2SensorCheckBox.UseVisualStyleBackColor = true;

            _filterFlowLayoutPanel.Controls.Add(_stateLabel);
            _filterFlowLayoutPanel.Controls.Add(_stateTextBox);
            _filterFlowLayoutPanel.Controls.Add(_countyLabel);
            _filterFlowLayoutPanel.Controls.Add(_countyTextBox);
            _filterFlowLayoutPanel.Controls.Add(_yearLabel);
            _filterFlowLayoutPanel.Controls.Add(_yearTextBox);
            _filterFlowLayoutPanel.Controls.Add(_incompleteMonitorsLabel);
            _filterFlowLayoutPanel.Controls.Add(_applyToComboBox);
            _filterFlowLayoutPanel.Dock = DockStyle.Fill;
            _filterFlowLayoutPanel.FlowDirection = FlowDirection.TopDown;
            _filterFlowLayoutPanel.Location = new Point(3, 3);
            _filterFlowLayoutPanel.Name = (string)StringDecoder.DecodeText025();
            _filterFlowLayoutPanel.Size = new Size(224, 183);
            _filterFlowLayoutPanel.TabIndex = 1;

            _stateLabel.AutoSize = true;
            _stateLabel.Location = new Point(3, 0);
            _stateLabel.Name = (string)StringDecoder.DecodeText621();
            _stateLabel.Size = new Size(32, 13);
            _stateLabel.TabIndex = 2;
            _stateLabel.Text = (string)StringDecoder.DecodeText622();

            _stateTextBox.Location = new Point(3, 16);
            _stateTextBox.Name = (string)StringDecoder.DecodeText623();
            _stateTextBox.Size = new Size(169, 20);
            _stateTextBox.TabIndex = 3;

            _countyLabel.AutoSize = true;
            _countyLabel.Location = new Point(3, 39);
            _countyLabel.Name = (string)StringDecoder.DecodeText624();
            _countyLabel.Size = new Size(40, 13);
            _countyLabel.TabIndex = 4;
            _countyLabel.Text = (string)StringDecoder.DecodeText625();

            _countyTextBox.Location = new Point(3, 55);
            _countyTextBox.Name = (string)StringDecoder.DecodeText626();
            _countyTextBox.Size = new Size(169, 20);
            _countyTextBox.TabIndex = 5;

            _yearLabel.AutoSize = true;
            _yearLabel.Location = new Point(3, 78);
            _yearLabel.Name = (string)StringDecoder.DecodeText627();
            _yearLabel.Size = new Size(34, 13);
            _yearLabel.TabIndex = 6;
            _yearLabel.Text = (string)StringDecoder.DecodeText628();

            _yearTextBox.Location = new Point(3, 94);
            _yearTextBox.Name = (string)StringDecoder.DecodeText629();
            _yearTextBox.Size = new Size(169, 20);
            _yearTextBox.TabIndex = 7;

            _incompleteMonitorsLabel.AutoSize = true;
            _incompleteMonitorsLabel.Location = new Point(3, 117);
            _incompleteMonitorsLabel.Name = (string)StringDecoder.DecodeText630();
            _incompleteMonitorsLabel.Padding = new Padding(0, 6, 0, 0);
            _incompleteMonitorsLabel.Size = new Size(154, 19);
            _incompleteMonitorsLabel.TabIndex = 0;
            _incompleteMonitorsLabel.Text = (string)StringDecoder.DecodeText631();

            _applyToComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _applyToComboBox.FormattingEnabled = true;
            _applyToComboBox.Location = new Point(3, 139);
            _applyToComboBox.Name = (string)StringDecoder.DecodeText632();
            _applyToComboBox.Size = new Size(169, 21);
            _applyToComboBox.TabIndex = 1;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_tableLayoutPanel);
            Name = (string)StringDecoder.DecodeText633();
            Size = new Size(461, 189);
            _tableLayoutPanel.ResumeLayout(false);
            _hardwareGroupBox.ResumeLayout(false);
            _hardwareFlowLayoutPanel.ResumeLayout(false);
            _hardwareFlowLayoutPanel.PerformLayout();
            _filterFlowLayoutPanel.ResumeLayout(false);
            _filterFlowLayoutPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
