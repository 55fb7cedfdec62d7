using WelmeBex.Utilities.Fuel;

namespace WelmeBex.OBD2.Applications {
    partial class IMAPFuelSetup {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IMAPFuelSetup));
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.configurationLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.volumetricEfficiencyLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.displacementLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.displacementUpDownTextBox = new App.Options.NumericStepper();
            this.volumetricEfficiencyUpDownTextBox = new App.Options.NumericStepper();
            this.configurationLayoutPanel.SuspendLayout();
            this.volumetricEfficiencyLayoutPanel.SuspendLayout();
            this.displacementLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // configurationLayoutPanel
            // 
            resources.ApplyResources(this.configurationLayoutPanel, "configurationLayoutPanel");
            this.configurationLayoutPanel.Controls.Add(this.volumetricEfficiencyLayoutPanel, 0, 1);
            this.configurationLayoutPanel.Controls.Add(this.displacementLayoutPanel, 0, 0);
            this.configurationLayoutPanel.Name = "configurationLayoutPanel";
            // 
            // volumetricEfficiencyLayoutPanel
            // 
            resources.ApplyResources(this.volumetricEfficiencyLayoutPanel, "volumetricEfficiencyLayoutPanel");
            this.volumetricEfficiencyLayoutPanel.Controls.Add(this.label1, 0, 0);
            this.volumetricEfficiencyLayoutPanel.Controls.Add(this.volumetricEfficiencyUpDownTextBox, 0, 1);
            this.volumetricEfficiencyLayoutPanel.Name = "volumetricEfficiencyLayoutPanel";
            // 
            // displacementLayoutPanel
            // 
            resources.ApplyResources(this.displacementLayoutPanel, "displacementLayoutPanel");
            this.displacementLayoutPanel.Controls.Add(this.label2, 0, 0);
            this.displacementLayoutPanel.Controls.Add(this.displacementUpDownTextBox, 0, 1);
            this.displacementLayoutPanel.Name = "displacementLayoutPanel";
            // 
            // displacementUpDownTextBox
            // 
            resources.ApplyResources(this.displacementUpDownTextBox, "displacementUpDownTextBox");
            this.displacementUpDownTextBox.BackColor = System.Drawing.Color.Transparent;
            this.displacementUpDownTextBox.Step = 0.1D;
            this.displacementUpDownTextBox.Maximum = 10D;
            this.displacementUpDownTextBox.Minimum = 0.5D;
            this.displacementUpDownTextBox.Name = "displacementUpDownTextBox";
            this.displacementUpDownTextBox.Unit = "in³";
            this.displacementUpDownTextBox.Value = 3.4D;
            this.displacementUpDownTextBox.ValueChanged += new System.EventHandler<App.Options.ValueChangedEventArgs>(this.DisplacementValueChanged);
            // 
            // volumetricEfficiencyUpDownTextBox
            // 
            resources.ApplyResources(this.volumetricEfficiencyUpDownTextBox, "volumetricEfficiencyUpDownTextBox");
            this.volumetricEfficiencyUpDownTextBox.BackColor = System.Drawing.Color.Transparent;
            this.volumetricEfficiencyUpDownTextBox.Step = 5D;
            this.volumetricEfficiencyUpDownTextBox.Maximum = 150D;
            this.volumetricEfficiencyUpDownTextBox.Minimum = 5D;
            this.volumetricEfficiencyUpDownTextBox.Name = "volumetricEfficiencyUpDownTextBox";
            this.volumetricEfficiencyUpDownTextBox.Unit = "lbs/in³";
            this.volumetricEfficiencyUpDownTextBox.Value = 65D;
            this.volumetricEfficiencyUpDownTextBox.ValueChanged += new System.EventHandler<App.Options.ValueChangedEventArgs>(this.VolumetricEfficiencyValueChanged);
            // 
            // IMAPFuelSetup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.configurationLayoutPanel);
            this.Name = "IMAPFuelSetup";
            this.configurationLayoutPanel.ResumeLayout(false);
            this.volumetricEfficiencyLayoutPanel.ResumeLayout(false);
            this.volumetricEfficiencyLayoutPanel.PerformLayout();
            this.displacementLayoutPanel.ResumeLayout(false);
            this.displacementLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label2;
        private App.Options.NumericStepper volumetricEfficiencyUpDownTextBox;
        private System.Windows.Forms.Label label1;
        private App.Options.NumericStepper displacementUpDownTextBox;
        private System.Windows.Forms.TableLayoutPanel configurationLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel volumetricEfficiencyLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel displacementLayoutPanel;

        #endregion
    }
}
