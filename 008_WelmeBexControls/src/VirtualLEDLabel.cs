/*
 * Pairs a VirtualLED with a text Label in a one-row TableLayoutPanel, with the LED in a fixed
 * 22-pixel column and the label filling the rest, and passes the LED state, label text and cell
 * border style through as properties.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace WelmeBex.Controls
{
    public class VirtualLEDLabel : UserControl
    {
        #region IContainer Content

        private System.ComponentModel.IContainer components;

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private VirtualLED virtualLED;
        private System.Windows.Forms.Label label;

        /// <summary>
        /// Holds no state of its own; reads and writes go straight to the embedded VirtualLED.
        /// </summary>
        public bool IsOn
        {
            get { return virtualLED.IsOn; }
            set { virtualLED.IsOn = value; }
        }

        /// <summary>
        /// Browsable(true) lists the property in the designer's property grid; the value lives in
        /// the inner Label, whose designer text is "Label".
        /// </summary>
        [Browsable(true)]
        public string DisplayText
        {
            get { return this.label.Text; }
            set { this.label.Text = value; }
        }

        /// <summary>
        /// Changes the cell border style of the inner table directly; the designer starts it at
        /// Outset.
        /// </summary>
        [Browsable(true)]
        public TableLayoutPanelCellBorderStyle TableBorderStyle
        {
            get { return this.tableLayoutPanel.CellBorderStyle; }
            set { this.tableLayoutPanel.CellBorderStyle = value; }
        }

        public VirtualLEDLabel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.virtualLED = new VirtualLED();
            this.label = new System.Windows.Forms.Label();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.virtualLED, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.label, 1, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(202, 26);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // virtualLED
            // 
            this.virtualLED.Dock = System.Windows.Forms.DockStyle.Fill;
            this.virtualLED.IsOn = false;
            this.virtualLED.Location = new System.Drawing.Point(5, 5);
            this.virtualLED.Name = "virtualLED";
            this.virtualLED.Size = new System.Drawing.Size(16, 16);
            this.virtualLED.TabIndex = 0;
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label.Location = new System.Drawing.Point(29, 2);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(168, 22);
            this.label.TabIndex = 1;
            this.label.Text = "Label";
            this.label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // VirtualLEDLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "VirtualLEDLabel";
            this.Size = new System.Drawing.Size(202, 26);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }
    } // class
} // namespace
