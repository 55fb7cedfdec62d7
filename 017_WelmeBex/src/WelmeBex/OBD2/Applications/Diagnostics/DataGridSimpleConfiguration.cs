/*
 * Shows six checkboxes inside a group box and a flow panel, and converts between their checked
 * states and a SimpleConfigurationSettings object. InitializeComponent builds the controls and attaches the all-supported
 * handler. The constructor then hides the user-defined and plugin boxes depending on
 * the licence's Pro flag and WelmeBex.OBD2.Plugins.PIDPluginManager.AreAnyPluginPIDsAvailable. SetConfiguration pushes the six flags of a
 * SimpleConfigurationSettings into the boxes, and GetConfiguration reads them back into a new SimpleConfigurationSettings. Checking the
 * all-supported box disables the numeric box, and every control access goes through the nested
 * Helper, whose static methods cast an object argument to the needed control type.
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
        /// Container that Dispose releases through Helper.DisposeControl when it is not null.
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
                Helper.SetAllSupportedChecked((object)this.allSupportedSaePidsCheckBox, configuration.AllSupportedSAEPIDs);
                Helper.SetNumericSupportedChecked((object)this.numericSupportedSaePidsCheckBox, configuration.NumericSupportedSAEPIDs);
                Helper.SetFuelUsageChecked((object)this.fuelUsageCheckBox, configuration.FuelUsage);
                Helper.SetUserDefinedChecked((object)this.userDefinedPidsCheckBox, configuration.UserDefinedPIDs);
                Helper.SetPluginChecked((object)this.pluginPidsCheckBox, configuration.PluginPIDs);
                Helper.SetCustomChecked((object)this.customPidsCheckBox, configuration.CustomPIDs);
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
            return new SimpleConfigurationSettings(Helper.GetAllSupportedChecked((object)this.allSupportedSaePidsCheckBox), Helper.GetNumericSupportedChecked((object)this.numericSupportedSaePidsCheckBox), Helper.GetFuelUsageChecked((object)this.fuelUsageCheckBox), Helper.GetUserDefinedChecked((object)this.userDefinedPidsCheckBox), Helper.GetPluginChecked((object)this.pluginPidsCheckBox), Helper.GetCustomChecked((object)this.customPidsCheckBox));
        }

        /// <summary>
        /// Runs only when the all-supported Checked value actually changes. Checking it disables
        /// the numeric box without touching that box's Checked value; unchecking it enables the box
        /// again.
        /// </summary>
        private void AllSupportedSaePidsCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            Helper.SetEnabled((object)this.numericSupportedSaePidsCheckBox, !Helper.IsAllSupportedChecked((object)this.allSupportedSaePidsCheckBox));
        }

        /// <summary>
        /// Releases the components container on the disposing path before the base class disposes
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Helper.DisposeControl((object)this, disposing);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(Helper.TypeFromHandle(typeof(DataGridSimpleConfiguration).TypeHandle));
            this.pidGroupBox = new System.Windows.Forms.GroupBox();
            this.pidFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.allSupportedSaePidsCheckBox = new System.Windows.Forms.CheckBox();
            this.numericSupportedSaePidsCheckBox = new System.Windows.Forms.CheckBox();
            this.fuelUsageCheckBox = new System.Windows.Forms.CheckBox();
            this.userDefinedPidsCheckBox = new System.Windows.Forms.CheckBox();
            this.pluginPidsCheckBox = new System.Windows.Forms.CheckBox();
            this.customPidsCheckBox = new System.Windows.Forms.CheckBox();

            Helper.SuspendGroupBoxLayout((object)this.pidGroupBox);
            Helper.SuspendPanelLayout((object)this.pidFlowLayoutPanel);
            Helper.SuspendControlLayout((object)this);
            Helper.AddToGroupBox((object)Helper.GetGroupBoxControls((object)this.pidGroupBox), (System.Windows.Forms.Control)this.pidFlowLayoutPanel);

            Helper.ApplyGroupBoxResources((object)resources, (object)this.pidGroupBox, (string)a.gd.esr());
            Helper.SetGroupBoxName((object)this.pidGroupBox, (string)a.gd.esr());
            Helper.SetGroupBoxTabStop((object)this.pidGroupBox, false);

            Helper.AddAllSupportedToPanel((object)Helper.GetPanelControlsForAllSupported((object)this.pidFlowLayoutPanel), (System.Windows.Forms.Control)this.allSupportedSaePidsCheckBox);
            Helper.AddNumericToPanel((object)Helper.GetPanelControlsForNumeric((object)this.pidFlowLayoutPanel), (System.Windows.Forms.Control)this.numericSupportedSaePidsCheckBox);
            Helper.AddFuelUsageToPanel((object)Helper.GetPanelControlsForFuelUsage((object)this.pidFlowLayoutPanel), (System.Windows.Forms.Control)this.fuelUsageCheckBox);
            Helper.AddUserDefinedToPanel((object)Helper.GetPanelControlsForUserDefined((object)this.pidFlowLayoutPanel), (System.Windows.Forms.Control)this.userDefinedPidsCheckBox);
            Helper.AddPluginToPanel((object)Helper.GetPanelControlsForPlugin((object)this.pidFlowLayoutPanel), (System.Windows.Forms.Control)this.pluginPidsCheckBox);
            Helper.AddCustomToPanel((object)Helper.GetPanelControlsForCustom((object)this.pidFlowLayoutPanel), (System.Windows.Forms.Control)this.customPidsCheckBox);
            Helper.ApplyPanelResources((object)resources, (object)this.pidFlowLayoutPanel, (string)a.gd.epu());
            Helper.SetPanelName((object)this.pidFlowLayoutPanel, (string)a.gd.epu());

            Helper.ApplyAllSupportedResources((object)resources, (object)this.allSupportedSaePidsCheckBox, (string)a.gd.ess());
            Helper.SetAllSupportedName((object)this.allSupportedSaePidsCheckBox, (string)a.gd.ess());
            Helper.SetAllSupportedVisualStyle((object)this.allSupportedSaePidsCheckBox, true);

            Helper.AddCheckedChangedHandler((object)this.allSupportedSaePidsCheckBox, new System.EventHandler(this.AllSupportedSaePidsCheckBox_CheckedChanged));
            Helper.ApplyNumericResources((object)resources, (object)this.numericSupportedSaePidsCheckBox, (string)a.gd.est());
            Helper.SetNumericInitialChecked((object)this.numericSupportedSaePidsCheckBox, true);
            Helper.SetCheckState((object)this.numericSupportedSaePidsCheckBox, System.Windows.Forms.CheckState.Checked);
            Helper.SetNumericName((object)this.numericSupportedSaePidsCheckBox, (string)a.gd.est());
            Helper.SetNumericVisualStyle((object)this.numericSupportedSaePidsCheckBox, true);
            Helper.ApplyFuelUsageResources((object)resources, (object)this.fuelUsageCheckBox, (string)a.gd.esu());
            Helper.SetFuelUsageName((object)this.fuelUsageCheckBox, (string)a.gd.esu());
            Helper.SetFuelUsageVisualStyle((object)this.fuelUsageCheckBox, true);
            Helper.ApplyUserDefinedResources((object)resources, (object)this.userDefinedPidsCheckBox, (string)a.gd.esv());
            Helper.SetUserDefinedName((object)this.userDefinedPidsCheckBox, (string)a.gd.esv());
            Helper.SetUserDefinedVisualStyle((object)this.userDefinedPidsCheckBox, true);
            Helper.ApplyPluginResources((object)resources, (object)this.pluginPidsCheckBox, (string)a.gd.esw());
            Helper.SetPluginName((object)this.pluginPidsCheckBox, (string)a.gd.esw());
            Helper.SetPluginVisualStyle((object)this.pluginPidsCheckBox, true);
            Helper.ApplyCustomResources((object)resources, (object)this.customPidsCheckBox, (string)a.gd.esx());
            Helper.SetCustomName((object)this.customPidsCheckBox, (string)a.gd.esx());
            Helper.SetCustomVisualStyle((object)this.customPidsCheckBox, true);

            Helper.ApplyControlResources((object)resources, (object)this, (string)a.gd.eku());
            Helper.SetAutoScaleMode((object)this, System.Windows.Forms.AutoScaleMode.Font);
            Helper.AddToOwnControls((object)Helper.GetOwnControls((object)this), (System.Windows.Forms.Control)this.pidGroupBox);
            Helper.SetControlName((object)this, (string)a.gd.esy());
            Helper.ResumeGroupBoxLayout((object)this.pidGroupBox, false);
            Helper.ResumePanelLayout((object)this.pidFlowLayoutPanel, false);
            Helper.PerformPanelLayout((object)this.pidFlowLayoutPanel);
            Helper.ResumeControlLayout((object)this, false);
        }

        /// <summary>
        /// Each method casts its object argument to a concrete control or resource-manager type and
        /// does one member access or call. An argument of the wrong type throws
        /// InvalidCastException, and a null one throws NullReferenceException at the member access.
        /// </summary>
        internal class Helper
        {
            public Helper()
            {
            }

            internal static void SetAllSupportedChecked(object control, bool value) { ((System.Windows.Forms.CheckBox)control).Checked = value; }
            internal static void SetNumericSupportedChecked(object control, bool value) { ((System.Windows.Forms.CheckBox)control).Checked = value; }
            internal static void SetFuelUsageChecked(object control, bool value) { ((System.Windows.Forms.CheckBox)control).Checked = value; }
            internal static void SetUserDefinedChecked(object control, bool value) { ((System.Windows.Forms.CheckBox)control).Checked = value; }
            internal static void SetPluginChecked(object control, bool value) { ((System.Windows.Forms.CheckBox)control).Checked = value; }
            internal static void SetCustomChecked(object control, bool value) { ((System.Windows.Forms.CheckBox)control).Checked = value; }

            internal static bool GetAllSupportedChecked(object control) { return ((System.Windows.Forms.CheckBox)control).Checked; }
            internal static bool GetNumericSupportedChecked(object control) { return ((System.Windows.Forms.CheckBox)control).Checked; }
            internal static bool GetFuelUsageChecked(object control) { return ((System.Windows.Forms.CheckBox)control).Checked; }
            internal static bool GetUserDefinedChecked(object control) { return ((System.Windows.Forms.CheckBox)control).Checked; }
            internal static bool GetPluginChecked(object control) { return ((System.Windows.Forms.CheckBox)control).Checked; }
            internal static bool GetCustomChecked(object control) { return ((System.Windows.Forms.CheckBox)control).Checked; }
            /// <summary>
            /// Reads the same Checked property as GetAllSupportedChecked; the handler uses it to
            /// decide the numeric box's enabled state.
            /// </summary>
            internal static bool IsAllSupportedChecked(object control) { return ((System.Windows.Forms.CheckBox)control).Checked; }

            /// <summary>
            /// A disabled control keeps its Checked value, which is why GetConfiguration still
            /// returns the numeric value while all-supported is checked.
            /// </summary>
            internal static void SetEnabled(object control, bool value) { ((System.Windows.Forms.Control)control).Enabled = value; }
            internal static void DisposeObject(object disposable) { ((System.IDisposable)disposable).Dispose(); }

            /// <summary>
            /// Gives the same Type as typeof(DataGridSimpleConfiguration), so
            /// ComponentResourceManager looks up this control's own resources.
            /// </summary>
            internal static System.Type TypeFromHandle(System.RuntimeTypeHandle handle) { return System.Type.GetTypeFromHandle(handle); }

            internal static void SuspendGroupBoxLayout(object control) { ((System.Windows.Forms.Control)control).SuspendLayout(); }
            internal static void SuspendPanelLayout(object control) { ((System.Windows.Forms.Control)control).SuspendLayout(); }
            internal static void SuspendControlLayout(object control) { ((System.Windows.Forms.Control)control).SuspendLayout(); }

            internal static System.Windows.Forms.Control.ControlCollection GetGroupBoxControls(object control) { return ((System.Windows.Forms.Control)control).Controls; }
            /// <summary>
            /// Adding a control to a Controls collection sets its Parent; a control that already
            /// has a parent is moved rather than copied.
            /// </summary>
            internal static void AddToGroupBox(object collection, System.Windows.Forms.Control child) { ((System.Windows.Forms.Control.ControlCollection)collection).Add(child); }

            internal static void ApplyGroupBoxResources(object resources, object target, string name) { ((System.ComponentModel.ComponentResourceManager)resources).ApplyResources(target, name); }
            internal static void SetGroupBoxName(object control, string name) { ((System.Windows.Forms.Control)control).Name = name; }
            /// <summary>
            /// Keeps keyboard focus from stopping on the group box itself, so tabbing goes straight
            /// to the checkboxes.
            /// </summary>
            internal static void SetGroupBoxTabStop(object control, bool value) { ((System.Windows.Forms.GroupBox)control).TabStop = value; }

            internal static System.Windows.Forms.Control.ControlCollection GetPanelControlsForAllSupported(object control) { return ((System.Windows.Forms.Control)control).Controls; }
            internal static void AddAllSupportedToPanel(object collection, System.Windows.Forms.Control child) { ((System.Windows.Forms.Control.ControlCollection)collection).Add(child); }

            internal static System.Windows.Forms.Control.ControlCollection GetPanelControlsForNumeric(object control) { return ((System.Windows.Forms.Control)control).Controls; }
            internal static void AddNumericToPanel(object collection, System.Windows.Forms.Control child) { ((System.Windows.Forms.Control.ControlCollection)collection).Add(child); }

            internal static System.Windows.Forms.Control.ControlCollection GetPanelControlsForFuelUsage(object control) { return ((System.Windows.Forms.Control)control).Controls; }
            internal static void AddFuelUsageToPanel(object collection, System.Windows.Forms.Control child) { ((System.Windows.Forms.Control.ControlCollection)collection).Add(child); }

            internal static System.Windows.Forms.Control.ControlCollection GetPanelControlsForUserDefined(object control) { return ((System.Windows.Forms.Control)control).Controls; }
            internal static void AddUserDefinedToPanel(object collection, System.Windows.Forms.Control child) { ((System.Windows.Forms.Control.ControlCollection)collection).Add(child); }

            internal static System.Windows.Forms.Control.ControlCollection GetPanelControlsForPlugin(object control) { return ((System.Windows.Forms.Control)control).Controls; }
            internal static void AddPluginToPanel(object collection, System.Windows.Forms.Control child) { ((System.Windows.Forms.Control.ControlCollection)collection).Add(child); }

            internal static System.Windows.Forms.Control.ControlCollection GetPanelControlsForCustom(object control) { return ((System.Windows.Forms.Control)control).Controls; }
            internal static void AddCustomToPanel(object collection, System.Windows.Forms.Control child) { ((System.Windows.Forms.Control.ControlCollection)collection).Add(child); }

            internal static void ApplyPanelResources(object resources, object target, string name) { ((System.ComponentModel.ComponentResourceManager)resources).ApplyResources(target, name); }
            internal static void SetPanelName(object control, string name) { ((System.Windows.Forms.Control)control).Name = name; }

            internal static void ApplyAllSupportedResources(object resources, object target, string name) { ((System.ComponentModel.ComponentResourceManager)resources).ApplyResources(target, name); }
            internal static void SetAllSupportedName(object control, string name) { ((System.Windows.Forms.Control)control).Name = name; }

            internal static void SetAllSupportedVisualStyle(object control, bool value) { ((System.Windows.Forms.ButtonBase)control).UseVisualStyleBackColor = value; }
            /// <summary>
            /// Uses +=, so each call adds one more subscription; calling it twice would run the
            /// handler twice per change.
            /// </summary>
            internal static void AddCheckedChangedHandler(object control, System.EventHandler handler) { ((System.Windows.Forms.CheckBox)control).CheckedChanged += handler; }

            internal static void ApplyNumericResources(object resources, object target, string name) { ((System.ComponentModel.ComponentResourceManager)resources).ApplyResources(target, name); }
            internal static void SetNumericInitialChecked(object control, bool value) { ((System.Windows.Forms.CheckBox)control).Checked = value; }
            /// <summary>
            /// Setting CheckState to Checked also makes Checked true, so after
            /// SetNumericInitialChecked this leaves the state unchanged.
            /// </summary>
            internal static void SetCheckState(object control, System.Windows.Forms.CheckState state) { ((System.Windows.Forms.CheckBox)control).CheckState = state; }
            internal static void SetNumericName(object control, string name) { ((System.Windows.Forms.Control)control).Name = name; }
            internal static void SetNumericVisualStyle(object control, bool value) { ((System.Windows.Forms.ButtonBase)control).UseVisualStyleBackColor = value; }

            internal static void ApplyFuelUsageResources(object resources, object target, string name) { ((System.ComponentModel.ComponentResourceManager)resources).ApplyResources(target, name); }
            internal static void SetFuelUsageName(object control, string name) { ((System.Windows.Forms.Control)control).Name = name; }
            internal static void SetFuelUsageVisualStyle(object control, bool value) { ((System.Windows.Forms.ButtonBase)control).UseVisualStyleBackColor = value; }

            internal static void ApplyUserDefinedResources(object resources, object target, string name) { ((System.ComponentModel.ComponentResourceManager)resources).ApplyResources(target, name); }
            internal static void SetUserDefinedName(object control, string name) { ((System.Windows.Forms.Control)control).Name = name; }
            internal static void SetUserDefinedVisualStyle(object control, bool value) { ((System.Windows.Forms.ButtonBase)control).UseVisualStyleBackColor = value; }

            internal static void ApplyPluginResources(object resources, object target, string name) { ((System.ComponentModel.ComponentResourceManager)resources).ApplyResources(target, name); }
            internal static void SetPluginName(object control, string name) { ((System.Windows.Forms.Control)control).Name = name; }
            internal static void SetPluginVisualStyle(object control, bool value) { ((System.Windows.Forms.ButtonBase)control).UseVisualStyleBackColor = value; }

            internal static void ApplyCustomResources(object resources, object target, string name) { ((System.ComponentModel.ComponentResourceManager)resources).ApplyResources(target, name); }
            internal static void SetCustomName(object control, string name) { ((System.Windows.Forms.Control)control).Name = name; }
            internal static void SetCustomVisualStyle(object control, bool value) { ((System.Windows.Forms.ButtonBase)control).UseVisualStyleBackColor = value; }

            internal static void ApplyControlResources(object resources, object target, string name) { ((System.ComponentModel.ComponentResourceManager)resources).ApplyResources(target, name); }
            /// <summary>
            /// Font mode rescales the control from the difference between its design-time and
            /// runtime fonts; the cast works because UserControl derives from ContainerControl.
            /// </summary>
            internal static void SetAutoScaleMode(object control, System.Windows.Forms.AutoScaleMode mode) { ((System.Windows.Forms.ContainerControl)control).AutoScaleMode = mode; }

            internal static System.Windows.Forms.Control.ControlCollection GetOwnControls(object control) { return ((System.Windows.Forms.Control)control).Controls; }
            internal static void AddToOwnControls(object collection, System.Windows.Forms.Control child) { ((System.Windows.Forms.Control.ControlCollection)collection).Add(child); }
            internal static void SetControlName(object control, string name) { ((System.Windows.Forms.Control)control).Name = name; }

            /// <summary>
            /// Passing false lifts the suspension without forcing a layout pass at once.
            /// </summary>
            internal static void ResumeGroupBoxLayout(object control, bool performLayout) { ((System.Windows.Forms.Control)control).ResumeLayout(performLayout); }
            internal static void ResumePanelLayout(object control, bool performLayout) { ((System.Windows.Forms.Control)control).ResumeLayout(performLayout); }
            /// <summary>
            /// Forces the flow panel to arrange its checkboxes now, before this control resumes its
            /// own layout.
            /// </summary>
            internal static void PerformPanelLayout(object control) { ((System.Windows.Forms.Control)control).PerformLayout(); }
            internal static void ResumeControlLayout(object control, bool performLayout) { ((System.Windows.Forms.Control)control).ResumeLayout(performLayout); }
            /// <summary>
            /// Disposes the components container only when disposing is true and the container
            /// exists. The finalizer path passes false and skips it, because managed objects must
            /// not be touched there.
            /// </summary>
            internal static void DisposeControl(object control, bool disposing) { if (disposing && ((DataGridSimpleConfiguration)control).components != null) { DisposeObject(((DataGridSimpleConfiguration)control).components); } }
        }
    }
}
