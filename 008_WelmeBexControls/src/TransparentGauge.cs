using System.Windows.Forms;

namespace WelmeBex.Controls
{
    /// <summary>
    /// A Gauge created with the flags (true, false) and the designer's default size. All drawing
    /// comes from Gauge.
    /// </summary>
    public class TransparentGauge : Gauge
    {
        /// <summary>
        /// The base constructor runs before InitializeComponent, so the designer size and margins
        /// below override anything Gauge sets.
        /// </summary>
        public TransparentGauge()
            : base(true, false)
        {
            InitializeComponent();
        }

        #region IContainer Content

        private System.ComponentModel.IContainer components;

        #endregion

        #region Component Designer generated code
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
            this.SuspendLayout();
            // 
            // TransparentGauge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(7, 4, 7, 4);
            this.Name = "TransparentGauge";
            this.Size = new System.Drawing.Size(272, 245);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
