namespace WelmeBex.OBD2.Applications
{
    partial class OBD2ProtocolSetup
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>

        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OBD2ProtocolSetup));
            this.ProtocolGroupBox = new System.Windows.Forms.GroupBox();
            this.ProtocolComboBox = new System.Windows.Forms.ComboBox();
            this.ProtocolGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ProtocolGroupBox
            // 
            this.ProtocolGroupBox.Controls.Add(this.ProtocolComboBox);
            resources.ApplyResources(this.ProtocolGroupBox, "ProtocolGroupBox");
            this.ProtocolGroupBox.Name = "ProtocolGroupBox";
            this.ProtocolGroupBox.TabStop = false;
            // 
            // ProtocolComboBox
            // 
            this.ProtocolComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ProtocolComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.ProtocolComboBox, "ProtocolComboBox");
            this.ProtocolComboBox.Name = "ProtocolComboBox";
            this.ProtocolComboBox.SelectedIndexChanged += new System.EventHandler(this.ProtocolComboBox_SelectedIndexChanged);
            // 
            // OBD2ProtocolSetup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ProtocolGroupBox);
            this.Name = "OBD2ProtocolSetup";
            this.ProtocolGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox ProtocolGroupBox;
        private System.Windows.Forms.ComboBox ProtocolComboBox;


    }
}
