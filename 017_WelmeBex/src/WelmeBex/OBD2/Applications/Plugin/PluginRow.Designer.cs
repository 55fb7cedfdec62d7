namespace WelmeBex.OBD2.Applications.Plugin
{
    partial class PluginRow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PluginRow));
            this.mPictureBoxPlugin = new System.Windows.Forms.PictureBox();
            this.mLabelPluginName = new System.Windows.Forms.Label();
            this.mButtonBuiltinPreferences = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.mCheckBoxDisablePlugin = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxPlugin)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mPictureBoxPlugin
            // 
            this.mPictureBoxPlugin.BackgroundImage = global::WelmeBex.OBD2.Applications.Properties.Resources.Plugin32x32;
            resources.ApplyResources(this.mPictureBoxPlugin, "mPictureBoxPlugin");
            this.mPictureBoxPlugin.Name = "mPictureBoxPlugin";
            this.mPictureBoxPlugin.TabStop = false;
            // 
            // mLabelPluginName
            // 
            resources.ApplyResources(this.mLabelPluginName, "mLabelPluginName");
            this.mLabelPluginName.Name = "mLabelPluginName";
            // 
            // mButtonBuiltinPreferences
            // 
            resources.ApplyResources(this.mButtonBuiltinPreferences, "mButtonBuiltinPreferences");
            this.mButtonBuiltinPreferences.Name = "mButtonBuiltinPreferences";
            this.mButtonBuiltinPreferences.UseVisualStyleBackColor = true;
            this.mButtonBuiltinPreferences.Click += new System.EventHandler(this.PluginRow_Edit);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.mPictureBoxPlugin, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.mButtonBuiltinPreferences, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.mLabelPluginName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.mCheckBoxDisablePlugin, 3, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // mCheckBoxDisablePlugin
            // 
            resources.ApplyResources(this.mCheckBoxDisablePlugin, "mCheckBoxDisablePlugin");
            this.mCheckBoxDisablePlugin.Name = "mCheckBoxDisablePlugin";
            this.mCheckBoxDisablePlugin.UseVisualStyleBackColor = true;
            // 
            // PluginRow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PluginRow";
            ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxPlugin)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox mPictureBoxPlugin;
        private System.Windows.Forms.Label mLabelPluginName;
        private System.Windows.Forms.Button mButtonBuiltinPreferences;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox mCheckBoxDisablePlugin;
    }
}
