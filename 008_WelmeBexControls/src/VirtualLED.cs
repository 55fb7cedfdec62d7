/*
 * Shows a 16x16 on/off indicator by swapping the image of a single PictureBox between two resource
 * bitmaps, driven by IsOn.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WelmeBex.Controls
{
    public class VirtualLED : UserControl
    {
        private bool isOn = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox ledPictureBox;

        public bool IsOn
        {
            get { return isOn; }
            set
            {
                // Every assignment swaps the image, even when the state is unchanged; the designer
                // code starts with the off image to match the false default.
                isOn = value;
                if (isOn)
                    ledPictureBox.Image = Properties.Resources.VirtualLEDOn16x16;
                else
                    ledPictureBox.Image = Properties.Resources.VirtualLEDOff16x16;
            }
        }

        public VirtualLED()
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
            this.components = new System.ComponentModel.Container();
            this.ledPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // ledPictureBox
            // 
            this.ledPictureBox.Image = Properties.Resources.VirtualLEDOff16x16;
            this.ledPictureBox.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox.Name = "ledPictureBox";
            this.ledPictureBox.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox.TabIndex = 0;
            this.ledPictureBox.TabStop = false;
            // 
            // VirtualLED
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ledPictureBox);
            this.Name = "VirtualLED";
            this.Size = new System.Drawing.Size(16, 16);
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

    } // class
} // namespace
