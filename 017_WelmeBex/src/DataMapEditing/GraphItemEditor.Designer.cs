namespace DataMapEditing
{
    partial class GraphItemEditor
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes resources used by the control.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.Windows.Forms.Label colorLabel;
        private System.Windows.Forms.TableLayoutPanel leftLayoutPanel;
        private System.Windows.Forms.Label scaleFactorLabel;
        private System.Windows.Forms.TextBox scaleFactorTextBox;
        private System.Windows.Forms.Label offsetLabel;
        private System.Windows.Forms.TextBox offsetTextBox;
        private System.Windows.Forms.Label graphNumberLabel;
        private System.Windows.Forms.TextBox graphNumberTextBox;
        private System.Windows.Forms.TableLayoutPanel mainLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel yAxisLayoutPanel;
        private System.Windows.Forms.Label yAxisScalingLabel;
        private System.Windows.Forms.Label yAxisMinLabel;
        private System.Windows.Forms.Label yAxisMaxLabel;
        private System.Windows.Forms.TableLayoutPanel scalingModeLayoutPanel;
        private System.Windows.Forms.RadioButton autoRadioButton;
        private System.Windows.Forms.RadioButton manualRadioButton;
        private System.Windows.Forms.TextBox yAxisMinTextBox;
        private System.Windows.Forms.TextBox yAxisMaxTextBox;
        private System.Windows.Forms.Button suggestMinMaxButton;
        private WelmeBex.Controls.ColorPickerComboBox colorPicker;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.colorLabel = new System.Windows.Forms.Label();
            this.leftLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.scaleFactorLabel = new System.Windows.Forms.Label();
            this.scaleFactorTextBox = new System.Windows.Forms.TextBox();
            this.offsetLabel = new System.Windows.Forms.Label();
            this.offsetTextBox = new System.Windows.Forms.TextBox();
            this.graphNumberLabel = new System.Windows.Forms.Label();
            this.graphNumberTextBox = new System.Windows.Forms.TextBox();
            this.colorPicker = new WelmeBex.Controls.ColorPickerComboBox();
            this.mainLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.yAxisLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.yAxisScalingLabel = new System.Windows.Forms.Label();
            this.yAxisMinLabel = new System.Windows.Forms.Label();
            this.yAxisMaxLabel = new System.Windows.Forms.Label();
            this.scalingModeLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.autoRadioButton = new System.Windows.Forms.RadioButton();
            this.manualRadioButton = new System.Windows.Forms.RadioButton();
            this.yAxisMinTextBox = new System.Windows.Forms.TextBox();
            this.yAxisMaxTextBox = new System.Windows.Forms.TextBox();
            this.suggestMinMaxButton = new System.Windows.Forms.Button();
            this.leftLayoutPanel.SuspendLayout();
            this.mainLayoutPanel.SuspendLayout();
            this.yAxisLayoutPanel.SuspendLayout();
            this.scalingModeLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // colorLabel
            // 
            this.colorLabel.AutoSize = true;
            this.colorLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.colorLabel.Location = new System.Drawing.Point(3, 78);
            this.colorLabel.Name = (string)global::App.Text.StringDecoder.DecodeAt33484Len20();
            this.colorLabel.Size = new System.Drawing.Size(76, 28);
            this.colorLabel.TabIndex = 1;
            this.colorLabel.Text = (string)global::App.Text.StringDecoder.DecodeColorText();
            this.colorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // leftLayoutPanel
            // 
            this.leftLayoutPanel.ColumnCount = 2;
            this.leftLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.leftLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.leftLayoutPanel.Controls.Add(this.colorLabel, 0, 3);
            this.leftLayoutPanel.Controls.Add(this.scaleFactorLabel, 0, 1);
            this.leftLayoutPanel.Controls.Add(this.scaleFactorTextBox, 1, 1);
            this.leftLayoutPanel.Controls.Add(this.offsetLabel, 0, 2);
            this.leftLayoutPanel.Controls.Add(this.offsetTextBox, 1, 2);
            this.leftLayoutPanel.Controls.Add(this.graphNumberLabel, 0, 0);
            this.leftLayoutPanel.Controls.Add(this.graphNumberTextBox, 1, 0);
            this.leftLayoutPanel.Controls.Add(this.colorPicker, 1, 3);
            this.leftLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.leftLayoutPanel.Name = (string)global::App.Text.StringDecoder.DecodeText087();
            this.leftLayoutPanel.RowCount = 5;
            this.leftLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.leftLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.leftLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.leftLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.leftLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.leftLayoutPanel.Size = new System.Drawing.Size(215, 174);
            this.leftLayoutPanel.TabIndex = 2;
            // 
            // scaleFactorLabel
            // 
            this.scaleFactorLabel.AutoSize = true;
            this.scaleFactorLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scaleFactorLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.scaleFactorLabel.Location = new System.Drawing.Point(3, 26);
            this.scaleFactorLabel.Name = (string)global::App.Text.StringDecoder.DecodeAt62214Len32();
            this.scaleFactorLabel.Size = new System.Drawing.Size(76, 26);
            this.scaleFactorLabel.TabIndex = 2;
            this.scaleFactorLabel.Text = (string)global::App.Text.StringDecoder.DecodeText250();
            this.scaleFactorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // scaleFactorTextBox
            // 
            this.scaleFactorTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scaleFactorTextBox.Location = new System.Drawing.Point(85, 29);
            this.scaleFactorTextBox.Name = (string)global::App.Text.StringDecoder.DecodeAt61498Len36();
            this.scaleFactorTextBox.Size = new System.Drawing.Size(127, 20);
            this.scaleFactorTextBox.TabIndex = 3;
            this.scaleFactorTextBox.TextChanged += new System.EventHandler(this.ScaleFactorTextBox_TextChanged);
            // 
            // offsetLabel
            // 
            this.offsetLabel.AutoSize = true;
            this.offsetLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.offsetLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.offsetLabel.Location = new System.Drawing.Point(3, 52);
            this.offsetLabel.Name = (string)global::App.Text.StringDecoder.DecodeAt60622Len22();
            this.offsetLabel.Size = new System.Drawing.Size(76, 26);
            this.offsetLabel.TabIndex = 4;
            this.offsetLabel.Text = (string)global::App.Text.StringDecoder.DecodeText252();
            this.offsetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // offsetTextBox
            // 
            this.offsetTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.offsetTextBox.Location = new System.Drawing.Point(85, 55);
            this.offsetTextBox.Name = (string)global::App.Text.StringDecoder.DecodeAt60156Len26();
            this.offsetTextBox.Size = new System.Drawing.Size(127, 20);
            this.offsetTextBox.TabIndex = 5;
            this.offsetTextBox.TextChanged += new System.EventHandler(this.OffsetTextBox_TextChanged);
            // 
            // graphNumberLabel
            // 
            this.graphNumberLabel.AutoSize = true;
            this.graphNumberLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphNumberLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.graphNumberLabel.Location = new System.Drawing.Point(3, 0);
            this.graphNumberLabel.Name = (string)global::App.Text.StringDecoder.DecodeAt59648Len32();
            this.graphNumberLabel.Size = new System.Drawing.Size(76, 26);
            this.graphNumberLabel.TabIndex = 6;
            this.graphNumberLabel.Text = (string)global::App.Text.StringDecoder.DecodeAt7056Len24();
            this.graphNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // graphNumberTextBox
            // 
            this.graphNumberTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphNumberTextBox.Location = new System.Drawing.Point(85, 3);
            this.graphNumberTextBox.Name = (string)global::App.Text.StringDecoder.DecodeAt59006Len36();
            this.graphNumberTextBox.Size = new System.Drawing.Size(127, 20);
            this.graphNumberTextBox.TabIndex = 7;
            this.graphNumberTextBox.TextChanged += new System.EventHandler(this.GraphNumberTextBox_TextChanged);
            // 
            // colorPicker
            // 
            this.colorPicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorPicker.Location = new System.Drawing.Point(85, 81);
            this.colorPicker.Name = (string)global::App.Text.StringDecoder.DecodeAt58352Len32();
            this.colorPicker.Size = new System.Drawing.Size(127, 21);
            this.colorPicker.TabIndex = 8;
            this.colorPicker.Text = (string)global::App.Text.StringDecoder.DecodeAt11580Len14();
            // 
            // mainLayoutPanel
            // 
            this.mainLayoutPanel.ColumnCount = 2;
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46.89379F));
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.10621F));
            this.mainLayoutPanel.Controls.Add(this.leftLayoutPanel, 0, 0);
            this.mainLayoutPanel.Controls.Add(this.yAxisLayoutPanel, 1, 0);
            this.mainLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutPanel.Name = (string)global::App.Text.StringDecoder.DecodeText086();
            this.mainLayoutPanel.RowCount = 1;
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainLayoutPanel.Size = new System.Drawing.Size(472, 180);
            this.mainLayoutPanel.TabIndex = 3;
            // 
            // yAxisLayoutPanel
            // 
            this.yAxisLayoutPanel.ColumnCount = 2;
            this.yAxisLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.yAxisLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.yAxisLayoutPanel.Controls.Add(this.yAxisScalingLabel, 0, 0);
            this.yAxisLayoutPanel.Controls.Add(this.yAxisMinLabel, 0, 1);
            this.yAxisLayoutPanel.Controls.Add(this.yAxisMaxLabel, 0, 2);
            this.yAxisLayoutPanel.Controls.Add(this.scalingModeLayoutPanel, 1, 0);
            this.yAxisLayoutPanel.Controls.Add(this.yAxisMinTextBox, 1, 1);
            this.yAxisLayoutPanel.Controls.Add(this.yAxisMaxTextBox, 1, 2);
            this.yAxisLayoutPanel.Controls.Add(this.suggestMinMaxButton, 1, 3);
            this.yAxisLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.yAxisLayoutPanel.Location = new System.Drawing.Point(224, 3);
            this.yAxisLayoutPanel.Name = (string)global::App.Text.StringDecoder.DecodeText176();
            this.yAxisLayoutPanel.RowCount = 5;
            this.yAxisLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.yAxisLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.yAxisLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.yAxisLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.yAxisLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.yAxisLayoutPanel.Size = new System.Drawing.Size(245, 174);
            this.yAxisLayoutPanel.TabIndex = 3;
            // 
            // yAxisScalingLabel
            // 
            this.yAxisScalingLabel.AutoSize = true;
            this.yAxisScalingLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.yAxisScalingLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.yAxisScalingLabel.Location = new System.Drawing.Point(3, 0);
            this.yAxisScalingLabel.Name = (string)global::App.Text.StringDecoder.DecodeAt57706Len34();
            this.yAxisScalingLabel.Size = new System.Drawing.Size(74, 26);
            this.yAxisScalingLabel.TabIndex = 0;
            this.yAxisScalingLabel.Text = (string)global::App.Text.StringDecoder.DecodeAt56800Len28();
            this.yAxisScalingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // yAxisMinLabel
            // 
            this.yAxisMinLabel.AutoSize = true;
            this.yAxisMinLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.yAxisMinLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.yAxisMinLabel.Location = new System.Drawing.Point(3, 26);
            this.yAxisMinLabel.Name = (string)global::App.Text.StringDecoder.DecodeAt56180Len26();
            this.yAxisMinLabel.Size = new System.Drawing.Size(74, 26);
            this.yAxisMinLabel.TabIndex = 1;
            this.yAxisMinLabel.Text = (string)global::App.Text.StringDecoder.DecodeAt55694Len20();
            this.yAxisMinLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // yAxisMaxLabel
            // 
            this.yAxisMaxLabel.AutoSize = true;
            this.yAxisMaxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.yAxisMaxLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.yAxisMaxLabel.Location = new System.Drawing.Point(3, 52);
            this.yAxisMaxLabel.Name = (string)global::App.Text.StringDecoder.DecodeAt55290Len26();
            this.yAxisMaxLabel.Size = new System.Drawing.Size(74, 26);
            this.yAxisMaxLabel.TabIndex = 2;
            this.yAxisMaxLabel.Text = (string)global::App.Text.StringDecoder.DecodeAt54696Len20();
            this.yAxisMaxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // scalingModeLayoutPanel
            // 
            this.scalingModeLayoutPanel.ColumnCount = 2;
            this.scalingModeLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.scalingModeLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.scalingModeLayoutPanel.Controls.Add(this.autoRadioButton, 0, 0);
            this.scalingModeLayoutPanel.Controls.Add(this.manualRadioButton, 1, 0);
            this.scalingModeLayoutPanel.Location = new System.Drawing.Point(80, 0);
            this.scalingModeLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.scalingModeLayoutPanel.Name = (string)global::App.Text.StringDecoder.DecodeAt30784Len64();
            this.scalingModeLayoutPanel.RowCount = 1;
            this.scalingModeLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.scalingModeLayoutPanel.Size = new System.Drawing.Size(165, 26);
            this.scalingModeLayoutPanel.TabIndex = 3;
            // 
            // autoRadioButton
            // 
            this.autoRadioButton.AutoSize = true;
            this.autoRadioButton.Checked = true;
            this.autoRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.autoRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.autoRadioButton.Location = new System.Drawing.Point(3, 3);
            this.autoRadioButton.Name = (string)global::App.Text.StringDecoder.DecodeAt53042Len54();
            this.autoRadioButton.Size = new System.Drawing.Size(47, 20);
            this.autoRadioButton.TabIndex = 0;
            this.autoRadioButton.TabStop = true;
            this.autoRadioButton.Text = (string)global::App.Text.StringDecoder.DecodeAt1012Len8();
            this.autoRadioButton.UseVisualStyleBackColor = true;
            this.autoRadioButton.CheckedChanged += new System.EventHandler(this.AutoRadioButton_CheckedChanged);
            // 
            // manualRadioButton
            // 
            this.manualRadioButton.AutoSize = true;
            this.manualRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.manualRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.manualRadioButton.Location = new System.Drawing.Point(56, 3);
            this.manualRadioButton.Name = (string)global::App.Text.StringDecoder.DecodeAt51504Len58();
            this.manualRadioButton.Size = new System.Drawing.Size(106, 20);
            this.manualRadioButton.TabIndex = 1;
            this.manualRadioButton.Text = (string)global::App.Text.StringDecoder.DecodeAt30848Len12();
            this.manualRadioButton.UseVisualStyleBackColor = true;
            // 
            // yAxisMinTextBox
            // 
            this.yAxisMinTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.yAxisMinTextBox.Location = new System.Drawing.Point(83, 29);
            this.yAxisMinTextBox.Name = (string)global::App.Text.StringDecoder.DecodeAt49514Len30();
            this.yAxisMinTextBox.Size = new System.Drawing.Size(159, 20);
            this.yAxisMinTextBox.TabIndex = 4;
            this.yAxisMinTextBox.TextChanged += new System.EventHandler(this.YAxisMinTextBox_TextChanged);
            // 
            // yAxisMaxTextBox
            // 
            this.yAxisMaxTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.yAxisMaxTextBox.Location = new System.Drawing.Point(83, 55);
            this.yAxisMaxTextBox.Name = (string)global::App.Text.StringDecoder.DecodeAt48922Len30();
            this.yAxisMaxTextBox.Size = new System.Drawing.Size(159, 20);
            this.yAxisMaxTextBox.TabIndex = 5;
            this.yAxisMaxTextBox.TextChanged += new System.EventHandler(this.YAxisMaxTextBox_TextChanged);
            // 
            // suggestMinMaxButton
            // 
            this.suggestMinMaxButton.AutoSize = true;
            this.suggestMinMaxButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.suggestMinMaxButton.Location = new System.Drawing.Point(83, 81);
            this.suggestMinMaxButton.Name = (string)global::App.Text.StringDecoder.DecodeAt47422Len40();
            this.suggestMinMaxButton.Size = new System.Drawing.Size(101, 26);
            this.suggestMinMaxButton.TabIndex = 6;
            this.suggestMinMaxButton.Text = (string)global::App.Text.StringDecoder.DecodeAt46522Len30();
            this.suggestMinMaxButton.UseVisualStyleBackColor = true;
            this.suggestMinMaxButton.Click += new System.EventHandler(this.SuggestMinMaxButton_Click);
            // 
            // GraphItemEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainLayoutPanel);
            this.Name = (string)global::App.Text.StringDecoder.DecodeAt45776Len30();
            this.Size = new System.Drawing.Size(472, 180);
            this.leftLayoutPanel.ResumeLayout(false);
            this.leftLayoutPanel.PerformLayout();
            this.mainLayoutPanel.ResumeLayout(false);
            this.yAxisLayoutPanel.ResumeLayout(false);
            this.yAxisLayoutPanel.PerformLayout();
            this.scalingModeLayoutPanel.ResumeLayout(false);
            this.scalingModeLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
