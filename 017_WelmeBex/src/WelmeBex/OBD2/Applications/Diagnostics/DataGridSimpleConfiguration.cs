/*
 * Shows six checkboxes inside a group box and a flow panel, and converts between their checked
 * states and a SimpleConfigurationSettings object. InitializeComponent builds the controls and attaches the all-supported
 * handler. The constructor then hides the user-defined and plugin boxes depending on
 * the licence's Pro flag and WelmeBex.OBD2.Plugins.PIDPluginManager.AreAnyPluginPIDsAvailable. SetConfiguration pushes the six flags of a
 * SimpleConfigurationSettings into the boxes, and GetConfiguration reads them back into a new SimpleConfigurationSettings. Checking the
 * all-supported box disables the numeric box.
 */
namespace WelmeBex.OBD2.Applications.Diagnostics
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class DataGridSimpleConfiguration : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Container that Dispose releases when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox pidGroupBox;
        /// <summary>
        /// Holds the six checkboxes in the order InitializeComponent adds them, so that order is
        /// the on-screen order; hidden boxes take no space in the flow.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel pidFlowLayoutPanel;
        /// <summary>
        /// Controls whether the numeric box is enabled: while it is checked, the numeric box is
        /// disabled.
        /// </summary>
        private System.Windows.Forms.CheckBox allSupportedSaePidsCheckBox;
        private System.Windows.Forms.CheckBox fuelUsageCheckBox;
        private System.Windows.Forms.CheckBox userDefinedPidsCheckBox;
        private System.Windows.Forms.CheckBox pluginPidsCheckBox;
        /// <summary>
        /// InitializeComponent starts this box checked, after applying its resources, so it begins
        /// checked unless a configuration is set later.
        /// </summary>
        private System.Windows.Forms.CheckBox numericSupportedSaePidsCheckBox;
        private System.Windows.Forms.CheckBox customPidsCheckBox;

        /// <summary>
        /// InitializeComponent must run first, because every checkbox field is null until it
        /// creates them. The fuel, numeric, all-supported and custom boxes keep the visibility
        /// InitializeComponent gave them.
        /// </summary>
        public DataGridSimpleConfiguration()
        {
            InitializeComponent();
            // Hiding a box does not clear its Checked value, so hidden boxes still round-trip
            // whatever SetConfiguration wrote into them.
            if (Client.SyncClient.IsValid.Current?.IsEnabled != true)
            {
                this.userDefinedPidsCheckBox.Visible = false;
                this.pluginPidsCheckBox.Visible = false;
            }
            else
            {
                // Even in the Pro edition, the plugin box shows only while
                // WelmeBex.OBD2.Plugins.PIDPluginManager.AreAnyPluginPIDsAvailable is true at construction time; later changes to it
                // are not picked up.
                this.pluginPidsCheckBox.Visible = WelmeBex.OBD2.Plugins.PIDPluginManager.AreAnyPluginPIDsAvailable;
            }
        }

        /// <summary>
        /// A null argument leaves every box as it was. Otherwise all-supported is written first,
        /// and because Checked changes raise CheckedChanged, the numeric box's enabled state
        /// follows the new all-supported value before the numeric value is stored. For example,
        /// AllSupportedSAEPIDs true with NumericSupportedSAEPIDs false leaves numeric disabled and
        /// unchecked.
        /// </summary>
        internal void SetConfiguration(SimpleConfigurationSettings configuration)
        {
            if (configuration != null)
            {
                this.allSupportedSaePidsCheckBox.Checked = configuration.AllSupportedSAEPIDs;
                this.numericSupportedSaePidsCheckBox.Checked = configuration.NumericSupportedSAEPIDs;
                this.fuelUsageCheckBox.Checked = configuration.FuelUsage;
                this.userDefinedPidsCheckBox.Checked = configuration.UserDefinedPIDs;
                this.pluginPidsCheckBox.Checked = configuration.PluginPIDs;
                this.customPidsCheckBox.Checked = configuration.CustomPIDs;
            }
        }

        /// <summary>
        /// Builds a new SimpleConfigurationSettings on every call, passing the six Checked values in the order
        /// all-supported, numeric, fuel usage, user-defined, plugin, custom. They are all bool, so
        /// a reordered argument would compile and silently swap groups. Disabled or hidden boxes
        /// are still read, so their stored values come back unchanged.
        /// </summary>
        internal SimpleConfigurationSettings GetConfiguration()
        {
            return new SimpleConfigurationSettings(this.allSupportedSaePidsCheckBox.Checked, this.numericSupportedSaePidsCheckBox.Checked, this.fuelUsageCheckBox.Checked, this.userDefinedPidsCheckBox.Checked, this.pluginPidsCheckBox.Checked, this.customPidsCheckBox.Checked);
        }

        /// <summary>
        /// Runs only when the all-supported Checked value actually changes. Checking it disables
        /// the numeric box without touching that box's Checked value; unchecking it enables the box
        /// again.
        /// </summary>
        private void AllSupportedSaePidsCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            this.numericSupportedSaePidsCheckBox.Enabled = !this.allSupportedSaePidsCheckBox.Checked;
        }

        /// <summary>
        /// Releases the components container on the disposing path before the base class disposes
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, suspends layout on the group box, the panel and this control, then
        /// nests the panel in the group box. Each a.gd string serves as both resource key and Name
        /// for its control. The handler is attached only after the all-supported box's resources
        /// are applied, so anything those resources change does not run it. Layout resumes without
        /// an immediate pass, except for one explicit PerformLayout on the panel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataGridSimpleConfiguration));
            this.pidGroupBox = new System.Windows.Forms.GroupBox();
            this.pidFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.allSupportedSaePidsCheckBox = new System.Windows.Forms.CheckBox();
            this.numericSupportedSaePidsCheckBox = new System.Windows.Forms.CheckBox();
            this.fuelUsageCheckBox = new System.Windows.Forms.CheckBox();
            this.userDefinedPidsCheckBox = new System.Windows.Forms.CheckBox();
            this.pluginPidsCheckBox = new System.Windows.Forms.CheckBox();
            this.customPidsCheckBox = new System.Windows.Forms.CheckBox();

            this.pidGroupBox.SuspendLayout();
            this.pidFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            this.pidGroupBox.Controls.Add(this.pidFlowLayoutPanel);

            resources.ApplyResources(this.pidGroupBox, (string)a.gd.esr());
            this.pidGroupBox.Name = (string)a.gd.esr();
            this.pidGroupBox.TabStop = false;

            this.pidFlowLayoutPanel.Controls.Add(this.allSupportedSaePidsCheckBox);
            this.pidFlowLayoutPanel.Controls.Add(this.numericSupportedSaePidsCheckBox);
            this.pidFlowLayoutPanel.Controls.Add(this.fuelUsageCheckBox);
            this.pidFlowLayoutPanel.Controls.Add(this.userDefinedPidsCheckBox);
            this.pidFlowLayoutPanel.Controls.Add(this.pluginPidsCheckBox);
            this.pidFlowLayoutPanel.Controls.Add(this.customPidsCheckBox);
            resources.ApplyResources(this.pidFlowLayoutPanel, (string)a.gd.epu());
            this.pidFlowLayoutPanel.Name = (string)a.gd.epu();

            resources.ApplyResources(this.allSupportedSaePidsCheckBox, (string)a.gd.ess());
            this.allSupportedSaePidsCheckBox.Name = (string)a.gd.ess();
            this.allSupportedSaePidsCheckBox.UseVisualStyleBackColor = true;

            this.allSupportedSaePidsCheckBox.CheckedChanged += new System.EventHandler(this.AllSupportedSaePidsCheckBox_CheckedChanged);
            resources.ApplyResources(this.numericSupportedSaePidsCheckBox, (string)a.gd.est());
            this.numericSupportedSaePidsCheckBox.Checked = true;
            this.numericSupportedSaePidsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.numericSupportedSaePidsCheckBox.Name = (string)a.gd.est();
            this.numericSupportedSaePidsCheckBox.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.fuelUsageCheckBox, (string)a.gd.esu());
            this.fuelUsageCheckBox.Name = (string)a.gd.esu();
            this.fuelUsageCheckBox.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.userDefinedPidsCheckBox, (string)a.gd.esv());
            this.userDefinedPidsCheckBox.Name = (string)a.gd.esv();
            this.userDefinedPidsCheckBox.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.pluginPidsCheckBox, (string)a.gd.esw());
            this.pluginPidsCheckBox.Name = (string)a.gd.esw();
            this.pluginPidsCheckBox.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.customPidsCheckBox, (string)a.gd.esx());
            this.customPidsCheckBox.Name = (string)a.gd.esx();
            this.customPidsCheckBox.UseVisualStyleBackColor = true;

            resources.ApplyResources(this, (string)a.gd.eku());
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pidGroupBox);
            this.Name = (string)a.gd.esy();
            this.pidGroupBox.ResumeLayout(false);
            this.pidFlowLayoutPanel.ResumeLayout(false);
            this.pidFlowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
