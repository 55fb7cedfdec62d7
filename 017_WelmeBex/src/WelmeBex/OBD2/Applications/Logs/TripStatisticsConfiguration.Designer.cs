namespace WelmeBex.OBD2.Applications.Logs
{
    partial class TripStatisticsConfiguration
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelResetTimer = new System.Windows.Forms.Label();
            this.labelBackground = new System.Windows.Forms.Label();
            this.labelButtonBackGround = new System.Windows.Forms.Label();
            this.labelThresholdExceededColor = new System.Windows.Forms.Label();
            this.labelGraphColor = new System.Windows.Forms.Label();
            this.labelGraphColor2 = new System.Windows.Forms.Label();
            this.groupBoxChartType = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonRegular = new System.Windows.Forms.RadioButton();
            this.radioButtonShowSplines = new System.Windows.Forms.RadioButton();
            this.radioButtonTrend = new System.Windows.Forms.RadioButton();
            this.ultraColorPickerGraphColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraColorPickerGraphColor2 = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraColorPickerThresholdExceeded = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraColorPickerLongTermAverage = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraColorPickerBackGround = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraColorPickerButtonSelectedBackColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBoxChartType.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerGraphColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerGraphColor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerThresholdExceeded)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerLongTermAverage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerBackGround)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerButtonSelectedBackColor)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxChartType, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(482, 201);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel2);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(195, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(284, 195);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Colors";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.labelResetTimer, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.labelBackground, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelButtonBackGround, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelThresholdExceededColor, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.labelGraphColor, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelGraphColor2, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.ultraColorPickerGraphColor, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.ultraColorPickerGraphColor2, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.ultraColorPickerThresholdExceeded, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.ultraColorPickerLongTermAverage, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.ultraColorPickerBackGround, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.ultraColorPickerButtonSelectedBackColor, 1, 5);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 7;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(278, 176);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // labelResetTimer
            // 
            this.labelResetTimer.AutoSize = true;
            this.labelResetTimer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelResetTimer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelResetTimer.Location = new System.Drawing.Point(3, 130);
            this.labelResetTimer.Name = "labelResetTimer";
            this.labelResetTimer.Size = new System.Drawing.Size(110, 26);
            this.labelResetTimer.TabIndex = 12;
            this.labelResetTimer.Text = "Button Selected Color";
            this.labelResetTimer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelBackground
            // 
            this.labelBackground.AutoSize = true;
            this.labelBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelBackground.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelBackground.Location = new System.Drawing.Point(3, 26);
            this.labelBackground.Name = "labelBackground";
            this.labelBackground.Size = new System.Drawing.Size(110, 26);
            this.labelBackground.TabIndex = 10;
            this.labelBackground.Text = "Background Color";
            this.labelBackground.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelButtonBackGround
            // 
            this.labelButtonBackGround.AutoSize = true;
            this.labelButtonBackGround.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelButtonBackGround.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelButtonBackGround.Location = new System.Drawing.Point(3, 0);
            this.labelButtonBackGround.Name = "labelButtonBackGround";
            this.labelButtonBackGround.Size = new System.Drawing.Size(110, 26);
            this.labelButtonBackGround.TabIndex = 0;
            this.labelButtonBackGround.Text = "Button Color";
            this.labelButtonBackGround.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelThresholdExceededColor
            // 
            this.labelThresholdExceededColor.AutoSize = true;
            this.labelThresholdExceededColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelThresholdExceededColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelThresholdExceededColor.Location = new System.Drawing.Point(3, 104);
            this.labelThresholdExceededColor.Name = "labelThresholdExceededColor";
            this.labelThresholdExceededColor.Size = new System.Drawing.Size(110, 26);
            this.labelThresholdExceededColor.TabIndex = 1;
            this.labelThresholdExceededColor.Text = "Background Color";
            this.labelThresholdExceededColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelGraphColor
            // 
            this.labelGraphColor.AutoSize = true;
            this.labelGraphColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelGraphColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelGraphColor.Location = new System.Drawing.Point(3, 78);
            this.labelGraphColor.Name = "labelGraphColor";
            this.labelGraphColor.Size = new System.Drawing.Size(110, 26);
            this.labelGraphColor.TabIndex = 4;
            this.labelGraphColor.Text = "Graph 1 Color";
            this.labelGraphColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelGraphColor2
            // 
            this.labelGraphColor2.AutoSize = true;
            this.labelGraphColor2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelGraphColor2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelGraphColor2.Location = new System.Drawing.Point(3, 52);
            this.labelGraphColor2.Name = "labelGraphColor2";
            this.labelGraphColor2.Size = new System.Drawing.Size(110, 26);
            this.labelGraphColor2.TabIndex = 9;
            this.labelGraphColor2.Text = "Graph 2 Color";
            this.labelGraphColor2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxChartType
            // 
            this.groupBoxChartType.Controls.Add(this.flowLayoutPanel1);
            this.groupBoxChartType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxChartType.Location = new System.Drawing.Point(3, 3);
            this.groupBoxChartType.Name = "groupBoxChartType";
            this.groupBoxChartType.Size = new System.Drawing.Size(186, 195);
            this.groupBoxChartType.TabIndex = 5;
            this.groupBoxChartType.TabStop = false;
            this.groupBoxChartType.Text = "Chart Type";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.radioButtonRegular);
            this.flowLayoutPanel1.Controls.Add(this.radioButtonShowSplines);
            this.flowLayoutPanel1.Controls.Add(this.radioButtonTrend);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(4, 4, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(180, 176);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // radioButtonRegular
            // 
            this.radioButtonRegular.AutoSize = true;
            this.radioButtonRegular.Checked = true;
            this.radioButtonRegular.Location = new System.Drawing.Point(7, 7);
            this.radioButtonRegular.Name = "radioButtonRegular";
            this.radioButtonRegular.Size = new System.Drawing.Size(41, 17);
            this.radioButtonRegular.TabIndex = 1;
            this.radioButtonRegular.TabStop = true;
            this.radioButtonRegular.Text = "Bars";
            this.radioButtonRegular.UseVisualStyleBackColor = true;
            // 
            // radioButtonShowSplines
            // 
            this.radioButtonShowSplines.AutoSize = true;
            this.radioButtonShowSplines.Location = new System.Drawing.Point(7, 30);
            this.radioButtonShowSplines.Name = "radioButtonShowSplines";
            this.radioButtonShowSplines.Size = new System.Drawing.Size(45, 17);
            this.radioButtonShowSplines.TabIndex = 0;
            this.radioButtonShowSplines.TabStop = true;
            this.radioButtonShowSplines.Text = "Lines";
            this.radioButtonShowSplines.UseVisualStyleBackColor = true;
            // 
            // radioButtonTrend
            // 
            this.radioButtonTrend.AutoSize = true;
            this.radioButtonTrend.Location = new System.Drawing.Point(7, 53);
            this.radioButtonTrend.Name = "radioButtonTrend";
            this.radioButtonTrend.Size = new System.Drawing.Size(47, 17);
            this.radioButtonTrend.TabIndex = 2;
            this.radioButtonTrend.TabStop = true;
            this.radioButtonTrend.Text = "Steps";
            this.radioButtonTrend.UseVisualStyleBackColor = true;
            // 
            // ultraColorPickerGraphColor
            // 
            this.ultraColorPickerGraphColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraColorPickerGraphColor.Location = new System.Drawing.Point(119, 3);
            this.ultraColorPickerGraphColor.Name = "ultraColorPickerGraphColor";
            this.ultraColorPickerGraphColor.Size = new System.Drawing.Size(156, 21);
            this.ultraColorPickerGraphColor.TabIndex = 14;
            this.ultraColorPickerGraphColor.Text = "ultraColorPickerGraphColor";
            // 
            // ultraColorPickerGraphColor2
            // 
            this.ultraColorPickerGraphColor2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraColorPickerGraphColor2.Location = new System.Drawing.Point(119, 29);
            this.ultraColorPickerGraphColor2.Name = "ultraColorPickerGraphColor2";
            this.ultraColorPickerGraphColor2.Size = new System.Drawing.Size(156, 21);
            this.ultraColorPickerGraphColor2.TabIndex = 15;
            this.ultraColorPickerGraphColor2.Text = "ultraColorPicker2";
            // 
            // ultraColorPickerThresholdExceeded
            // 
            this.ultraColorPickerThresholdExceeded.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraColorPickerThresholdExceeded.Location = new System.Drawing.Point(119, 55);
            this.ultraColorPickerThresholdExceeded.Name = "ultraColorPickerThresholdExceeded";
            this.ultraColorPickerThresholdExceeded.Size = new System.Drawing.Size(156, 21);
            this.ultraColorPickerThresholdExceeded.TabIndex = 16;
            this.ultraColorPickerThresholdExceeded.Text = "ultraColorPickerThresholdExceeded";
            // 
            // ultraColorPickerLongTermAverage
            // 
            this.ultraColorPickerLongTermAverage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraColorPickerLongTermAverage.Location = new System.Drawing.Point(119, 81);
            this.ultraColorPickerLongTermAverage.Name = "ultraColorPickerLongTermAverage";
            this.ultraColorPickerLongTermAverage.Size = new System.Drawing.Size(156, 21);
            this.ultraColorPickerLongTermAverage.TabIndex = 17;
            this.ultraColorPickerLongTermAverage.Text = "ultraColorPickerLongTermAverage";
            // 
            // ultraColorPickerBackGround
            // 
            this.ultraColorPickerBackGround.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraColorPickerBackGround.Location = new System.Drawing.Point(119, 107);
            this.ultraColorPickerBackGround.Name = "ultraColorPickerBackGround";
            this.ultraColorPickerBackGround.Size = new System.Drawing.Size(156, 21);
            this.ultraColorPickerBackGround.TabIndex = 18;
            this.ultraColorPickerBackGround.Text = "ultraColorPickerBackGround";
            // 
            // ultraColorPickerButtonSelectedBackColor
            // 
            this.ultraColorPickerButtonSelectedBackColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraColorPickerButtonSelectedBackColor.Location = new System.Drawing.Point(119, 133);
            this.ultraColorPickerButtonSelectedBackColor.Name = "ultraColorPickerButtonSelectedBackColor";
            this.ultraColorPickerButtonSelectedBackColor.Size = new System.Drawing.Size(156, 21);
            this.ultraColorPickerButtonSelectedBackColor.TabIndex = 19;
            this.ultraColorPickerButtonSelectedBackColor.Text = "ultraColorPickerButtonSelectedBackColor";
            // 
            // TripStatisticsConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TripStatisticsConfiguration";
            this.Size = new System.Drawing.Size(482, 201);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBoxChartType.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerGraphColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerGraphColor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerThresholdExceeded)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerLongTermAverage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerBackGround)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerButtonSelectedBackColor)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label labelResetTimer;
        private System.Windows.Forms.Label labelBackground;
        private System.Windows.Forms.Label labelButtonBackGround;
        private System.Windows.Forms.Label labelThresholdExceededColor;
        private System.Windows.Forms.Label labelGraphColor;
        private System.Windows.Forms.Label labelGraphColor2;
        private System.Windows.Forms.GroupBox groupBoxChartType;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.RadioButton radioButtonRegular;
        private System.Windows.Forms.RadioButton radioButtonShowSplines;
        private System.Windows.Forms.RadioButton radioButtonTrend;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ultraColorPickerGraphColor;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ultraColorPickerGraphColor2;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ultraColorPickerThresholdExceeded;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ultraColorPickerLongTermAverage;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ultraColorPickerBackGround;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ultraColorPickerButtonSelectedBackColor;
    }
}
