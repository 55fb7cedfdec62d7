/*
 * A numeric up/down control built from a read-only text box, a unit label and two buttons. The
 * buttons change the value by Step, and every change goes through the Value setter. That setter
 * clamps the number to Minimum and Maximum, refreshes the button states and the text, and raises
 * ValueChanged. The event carries the clamped number in ValueChangedEventArgs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using App.Text;
using DeviceListResources;

namespace App.Options
{
    public class NumericStepper : UserControl
    {
        /// <summary>
        /// InitializeComponent must run first because it creates the text box, which then shows the
        /// starting value 1.
        /// </summary>
        public NumericStepper()
        {
            InitializeComponent();
            m_NumberTextBox.Text = m_Number.ToString();
        }

        /// <summary>
        /// Starts at 1, while the minimum starts at 0 and the maximum at double.MaxValue.
        /// </summary>
        private double m_Number = 1;
        private double m_MinVaue;
        private double m_MaxValue = double.MaxValue;

        private double m_Step = 1.0;

        private IContainer components = null;
        private TableLayoutPanel m_TableLayout;
        private Button m_DecreaseButton;
        private Button m_IncreaseButton;
        private TextBox m_NumberTextBox;
        private Label m_DescriptionLabel;

        public double Value
        {
            get
            {
                return m_Number;
            }
            set
            {
                // Setting the same value does nothing. A different value that clamps back to the
                // current one still raises the event: with the value and minimum both 0, setting
                // -1 raises it with 0.
                if (m_Number != value)
                {
                    m_Number = value;
                    // Minimum is applied before Maximum, so if Minimum exceeds Maximum the result
                    // equals Maximum.
                    m_Number = Math.Max(m_Number, m_MinVaue);
                    m_Number = Math.Min(m_Number, m_MaxValue);

                    m_DecreaseButton.Enabled = m_Number != m_MinVaue;
                    m_IncreaseButton.Enabled = m_Number != m_MaxValue;
                    m_NumberTextBox.Text = m_Number.ToString();

                    OnValueChanged(new ValueChangedEventArgs(m_Number));
                }
            }
        }

        public double Minimum
        {
            get
            {
                return m_MinVaue;
            }
            set
            {
                m_MinVaue = value;
                this.Value = Math.Max(m_Number, m_MinVaue);
                // Value skips its refresh when the clamped number is unchanged, so the button
                // states are updated here for the new bound.
                m_DecreaseButton.Enabled = m_Number != m_MinVaue;
                m_IncreaseButton.Enabled = m_Number != m_MaxValue;
            }
        }

        public double Maximum
        {
            get
            {
                return m_MaxValue;
            }
            set
            {
                m_MaxValue = value;
                this.Value = Math.Min(m_Number, m_MaxValue);
                // Same reason as in Minimum: the buttons must reflect the new bound even when
                // Value did not change.
                m_DecreaseButton.Enabled = m_Number != m_MinVaue;
                m_IncreaseButton.Enabled = m_Number != m_MaxValue;
            }
        }

        public double Step
        {
            get
            {
                return m_Step;
            }
            set
            {
                m_Step = value;
            }
        }

        public string Unit
        {
            get
            {
                return m_DescriptionLabel.Text;
            }
            set
            {
                m_DescriptionLabel.Text = value;
            }
        }

        private void IncreaseButton_Click(object sender, EventArgs e)
        {
            // From the minimum, the first press lands exactly on Step. With minimum 0.5 and step
            // 1, the value becomes 0.5 + (1 - 0.5) = 1 rather than 1.5.
            if ((m_Number == m_MinVaue) && (m_Step > m_MinVaue))
            {
                this.Value = this.Value + (m_Step - m_MinVaue);
            }
            else
            {
                this.Value = this.Value + m_Step;
            }
        }

        private void DecreaseButton_Click(object sender, EventArgs e)
        {
            // The Value setter clamps the result, so stepping below Minimum stops at Minimum.
            this.Value = this.Value - m_Step;
        }

        public event EventHandler<ValueChangedEventArgs> ValueChanged;

        protected void OnValueChanged(ValueChangedEventArgs e)
        {
            var eventHandler = this.ValueChanged;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            m_TableLayout = new TableLayoutPanel();
            m_DecreaseButton = new Button();
            m_IncreaseButton = new Button();
            m_NumberTextBox = new TextBox();
            m_DescriptionLabel = new Label();
            m_TableLayout.SuspendLayout();
            SuspendLayout();
            // 
            // m_TableLayout
            // 
            m_TableLayout.BackColor = Color.Transparent;
            m_TableLayout.ColumnCount = 4;
            m_TableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            m_TableLayout.ColumnStyles.Add(new ColumnStyle());
            m_TableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45F));
            m_TableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45F));
            m_TableLayout.Controls.Add(m_DecreaseButton, 3, 0);
            m_TableLayout.Controls.Add(m_IncreaseButton, 2, 0);
            m_TableLayout.Controls.Add(m_NumberTextBox, 0, 0);
            m_TableLayout.Controls.Add(m_DescriptionLabel, 1, 0);
            m_TableLayout.Dock = DockStyle.Fill;
            m_TableLayout.Location = new Point(0, 0);
            m_TableLayout.Name = (string)StringDecoder.DecodeText067();
            m_TableLayout.RowCount = 1;
            m_TableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            m_TableLayout.Size = new Size(260, 34);
            m_TableLayout.TabIndex = 0;
            // 
            // m_DecreaseButton
            // 
            m_DecreaseButton.Dock = DockStyle.Fill;
            m_DecreaseButton.FlatAppearance.BorderSize = 0;
            m_DecreaseButton.Image = ImageResources.Bitmap056;
            m_DecreaseButton.Location = new Point(216, 0);
            m_DecreaseButton.Margin = new Padding(1, 0, 1, 0);
            m_DecreaseButton.Name = (string)StringDecoder.DecodeDecreaseButtonName();
            m_DecreaseButton.Size = new Size(43, 34);
            m_DecreaseButton.TabIndex = 1;
            m_DecreaseButton.UseVisualStyleBackColor = true;
            m_DecreaseButton.Click += DecreaseButton_Click;
            // 
            // m_IncreaseButton
            // 
            m_IncreaseButton.Dock = DockStyle.Fill;
            m_IncreaseButton.FlatAppearance.BorderSize = 0;
            m_IncreaseButton.Image = ImageResources.Bitmap173;
            m_IncreaseButton.Location = new Point(171, 0);
            m_IncreaseButton.Margin = new Padding(1, 0, 1, 0);
            m_IncreaseButton.Name = (string)StringDecoder.DecodeIncreaseButtonName();
            m_IncreaseButton.Size = new Size(43, 34);
            m_IncreaseButton.TabIndex = 0;
            m_IncreaseButton.UseVisualStyleBackColor = true;
            m_IncreaseButton.Click += IncreaseButton_Click;
            // 
            // m_NumberTextBox
            // 
            m_NumberTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            m_NumberTextBox.BackColor = Color.White;
            m_NumberTextBox.Font = new Font((string)StringDecoder.DecodeText026(), 9F);
            m_NumberTextBox.Location = new Point(3, 6);
            m_NumberTextBox.Name = (string)StringDecoder.DecodeValueTextBoxName();
            m_NumberTextBox.ReadOnly = true;
            m_NumberTextBox.Size = new Size(132, 21);
            m_NumberTextBox.TabIndex = 2;
            m_NumberTextBox.Text = (string)StringDecoder.DecodeValueTextBoxText();
            m_NumberTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // m_DescriptionLabel
            // 
            m_DescriptionLabel.AutoSize = true;
            m_DescriptionLabel.Dock = DockStyle.Fill;
            m_DescriptionLabel.Font = new Font((string)StringDecoder.DecodeText026(), 9F);
            m_DescriptionLabel.Location = new Point(141, 0);
            m_DescriptionLabel.Name = (string)StringDecoder.DecodeUnitLabelName();
            m_DescriptionLabel.Size = new Size(26, 34);
            m_DescriptionLabel.TabIndex = 3;
            m_DescriptionLabel.Text = (string)StringDecoder.DecodeUnitLabelText();
            m_DescriptionLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // NumericStepper
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.Transparent;
            Controls.Add(m_TableLayout);
            Name = (string)StringDecoder.DecodeNumericStepperName();
            Size = new Size(260, 34);
            m_TableLayout.ResumeLayout(false);
            m_TableLayout.PerformLayout();
            ResumeLayout(false);
        }
    }

    public class ValueChangedEventArgs : EventArgs
    {
        private double m_Number;

        public ValueChangedEventArgs(double number)
        {
            m_Number = number;
        }

        public double Value
        {
            get
            {
                return m_Number;
            }
        }
    }
}
