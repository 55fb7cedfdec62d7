/*
 * Shows the stored preferences as check boxes, unit-system radio buttons and a language list, and
 * writes them back. The constructor builds the controls, then LoadUi copies each value from
 * context.Preferences into them. ApplyPreferences copies the control states back and pushes the
 * unit system to context.ScanTool and a changed culture to Localization and context.PidMonitor. A
 * changed touch-screen size or culture ends in a single restart notice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using WelmeBex.Common;
using WelmeBex.Interfaces;

namespace WelmeBex.OBD2.Applications
{
	using WelmeBex.OBD2.Applications.Properties;
	/// <summary>
	/// Summary description for PreferenceEditor.
	/// </summary>
	public class PreferenceEditor : System.Windows.Forms.UserControl, IHasDisplayOptions
	{
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.GroupBox groupBoxGeneralOptions;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		
		private IContext context;
        private System.Windows.Forms.CheckBox cbDoubleSizeTouchScreenControls;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox checkBoxPromptOnExit;
        private System.Windows.Forms.CheckBox checkBoxLogDebugging;
        private System.Windows.Forms.CheckBox checkBoxPromptForECU;
        private System.Windows.Forms.CheckBox checkBoxAutostart;
        private System.Windows.Forms.GroupBox groupBoxUnitSystem;
        private System.Windows.Forms.ComboBox cbCulture;
        private System.Windows.Forms.GroupBox groupBoxCulture;
        private System.Windows.Forms.RadioButton radioButtonUS;
        private System.Windows.Forms.RadioButton radioButtonMetric;


		public PreferenceEditor(IContext context)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Must be stored before LoadUi runs, because LoadUi reads every value through it.
			this.context = context;
			
			// Replaces the designer defaults, such as the pre-checked prompt boxes and the checked
			// US button, with the stored values.
			LoadUi();
		}

		public void ApplyPreferences()
		{
		    // Only a changed touch-screen size or a changed culture sets this flag.
		    bool restartRequired = false;

			context.Preferences.Layout.RememberLastPageOnStartup = checkBoxAutostart.Checked;
			context.Preferences.Layout.RememberWindowState = checkBoxLogDebugging.Checked;
			context.Preferences.Communications.PromptForECU = checkBoxPromptForECU.Checked;
			context.Preferences.General.PromptOnExit = checkBoxPromptOnExit.Checked;
            // Compares against the stored value before the next line overwrites it. For example,
            // stored false with the box checked gives true, so a restart is flagged.
            restartRequired |= (context.Preferences.Layout.TouchScreenSize != this.cbDoubleSizeTouchScreenControls.Checked);
		    context.Preferences.Layout.TouchScreenSize = cbDoubleSizeTouchScreenControls.Checked;

			// If neither button is checked, the stored unit system stays as it was.
			if (radioButtonMetric.Checked) {
			    context.Preferences.General.UnitSystem = UnitSystem.Metric;
			} else if (radioButtonUS.Checked) {
			    context.Preferences.General.UnitSystem = UnitSystem.English;
			}

		    // Copied to the scan tool on every apply, whether or not it changed.
		    context.ScanTool.UnitSystem = context.Preferences.General.UnitSystem;
            CultureInfo selectedCultureInfo = ((CultureSetting) cbCulture.SelectedItem).CultureInfo;
            // The culture and its dependents update only on a real change, so reapplying the same
            // language neither resets anything nor asks for a restart.
            if (!selectedCultureInfo.Equals(context.Preferences.General.Culture)) {
		      context.Preferences.General.Culture = ((CultureSetting) cbCulture.SelectedItem).CultureInfo;
		      restartRequired = true;
		      WelmeBex.Common.Localization.SetCulture(context.Preferences.General.Culture);
		      context.PidMonitor.SetCulture(context.Preferences.General.Culture);
		    }

		    if (restartRequired)
		    {
                MessageBox.Show(this, Resources.ApplicationRestartRequireMessage, Resources.ApplicationRestartRequireCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
		    }
		}

		private void LoadUi()
		{
			checkBoxAutostart.Checked = context.Preferences.Layout.RememberLastPageOnStartup;
			checkBoxLogDebugging.Checked = context.Preferences.Layout.RememberWindowState;
			checkBoxPromptForECU.Checked = context.Preferences.Communications.PromptForECU;
			checkBoxPromptOnExit.Checked = context.Preferences.General.PromptOnExit;
			cbDoubleSizeTouchScreenControls.Checked = context.Preferences.Layout.TouchScreenSize;

		    // A unit system that is neither Metric nor US leaves both buttons unchecked.
		    radioButtonMetric.Checked = (context.Preferences.General.UnitSystem == UnitSystem.Metric);
		    radioButtonUS.Checked = (context.Preferences.General.UnitSystem == UnitSystem.English);


            // Cleared first so repeated loads add no duplicate entries. Each entry equal to the
            // stored culture becomes the selection, so the last match wins.
            cbCulture.Items.Clear();
            foreach (CultureSetting setting in WelmeBex.Common.Localization.CultureSettings)
            {
                cbCulture.Items.Add(setting);
                if (setting.CultureInfo.Equals(context.Preferences.General.Culture))
                {
                    cbCulture.SelectedItem = setting;
                }
            }

            // With no match, the first listed culture is selected, so ApplyPreferences always has
            // a SelectedItem to cast. This needs CultureSettings to hold at least one entry.
            if (cbCulture.SelectedItem == null)
            {
                cbCulture.SelectedIndex = 0;
            }
		}

        public string TitleText
		{
			get
			{
				string format = Resources.PreferenceEditorCaption;

				return format;
			}
		}
        

        public Icon Icon
        {
            get
            {
                return Resources.PreferenceEditor;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only managed disposal releases the designer container, while the base call runs in
            // both cases.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreferenceEditor));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxGeneralOptions = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cbDoubleSizeTouchScreenControls = new System.Windows.Forms.CheckBox();
            this.checkBoxPromptOnExit = new System.Windows.Forms.CheckBox();
            this.checkBoxAutostart = new System.Windows.Forms.CheckBox();
            this.checkBoxLogDebugging = new System.Windows.Forms.CheckBox();
            this.checkBoxPromptForECU = new System.Windows.Forms.CheckBox();
            this.groupBoxUnitSystem = new System.Windows.Forms.GroupBox();
            this.radioButtonUS = new System.Windows.Forms.RadioButton();
            this.radioButtonMetric = new System.Windows.Forms.RadioButton();
            this.groupBoxCulture = new System.Windows.Forms.GroupBox();
            this.cbCulture = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBoxGeneralOptions.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBoxUnitSystem.SuspendLayout();
            this.groupBoxCulture.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBoxGeneralOptions, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxUnitSystem, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxCulture, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupBoxGeneralOptions
            // 
            resources.ApplyResources(this.groupBoxGeneralOptions, "groupBoxGeneralOptions");
            this.groupBoxGeneralOptions.Controls.Add(this.tableLayoutPanel2);
            this.groupBoxGeneralOptions.Name = "groupBoxGeneralOptions";
            this.groupBoxGeneralOptions.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.cbDoubleSizeTouchScreenControls, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.checkBoxPromptOnExit, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.checkBoxAutostart, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.checkBoxPromptForECU, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.checkBoxLogDebugging, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // cbDoubleSizeTouchScreenControls
            // 
            resources.ApplyResources(this.cbDoubleSizeTouchScreenControls, "cbDoubleSizeTouchScreenControls");
            this.cbDoubleSizeTouchScreenControls.Name = "cbDoubleSizeTouchScreenControls";
            this.cbDoubleSizeTouchScreenControls.UseVisualStyleBackColor = true;
            // 
            // checkBoxPromptOnExit
            // 
            resources.ApplyResources(this.checkBoxPromptOnExit, "checkBoxPromptOnExit");
            this.checkBoxPromptOnExit.Checked = true;
            this.checkBoxPromptOnExit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPromptOnExit.Name = "checkBoxPromptOnExit";
            this.checkBoxPromptOnExit.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutostart
            // 
            resources.ApplyResources(this.checkBoxAutostart, "checkBoxAutostart");
            this.checkBoxAutostart.Name = "checkBoxAutostart";
            this.checkBoxAutostart.UseVisualStyleBackColor = true;
            // 
            // checkBoxLogDebugging
            // 
            resources.ApplyResources(this.checkBoxLogDebugging, "checkBoxLogDebugging");
            this.checkBoxLogDebugging.Name = "checkBoxLogDebugging";
            this.checkBoxLogDebugging.UseVisualStyleBackColor = true;
            // 
            // checkBoxPromptForECU
            // 
            resources.ApplyResources(this.checkBoxPromptForECU, "checkBoxPromptForECU");
            this.checkBoxPromptForECU.Checked = true;
            this.checkBoxPromptForECU.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPromptForECU.Name = "checkBoxPromptForECU";
            this.checkBoxPromptForECU.UseVisualStyleBackColor = true;
            // 
            // groupBoxUnitSystem
            // 
            resources.ApplyResources(this.groupBoxUnitSystem, "groupBoxUnitSystem");
            this.groupBoxUnitSystem.Controls.Add(this.radioButtonUS);
            this.groupBoxUnitSystem.Controls.Add(this.radioButtonMetric);
            this.groupBoxUnitSystem.Name = "groupBoxUnitSystem";
            this.groupBoxUnitSystem.TabStop = false;
            // 
            // radioButtonUS
            // 
            resources.ApplyResources(this.radioButtonUS, "radioButtonUS");
            this.radioButtonUS.Checked = true;
            this.radioButtonUS.Name = "radioButtonUS";
            this.radioButtonUS.TabStop = true;
            this.radioButtonUS.UseVisualStyleBackColor = true;
            // 
            // radioButtonMetric
            // 
            resources.ApplyResources(this.radioButtonMetric, "radioButtonMetric");
            this.radioButtonMetric.Name = "radioButtonMetric";
            this.radioButtonMetric.UseVisualStyleBackColor = true;
            // 
            // groupBoxCulture
            // 
            resources.ApplyResources(this.groupBoxCulture, "groupBoxCulture");
            this.groupBoxCulture.Controls.Add(this.cbCulture);
            this.groupBoxCulture.Name = "groupBoxCulture";
            this.groupBoxCulture.TabStop = false;
            // 
            // cbCulture
            // 
            this.cbCulture.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCulture.FormattingEnabled = true;
            resources.ApplyResources(this.cbCulture, "cbCulture");
            this.cbCulture.Name = "cbCulture";
            // 
            // PreferenceEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PreferenceEditor";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBoxGeneralOptions.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBoxUnitSystem.ResumeLayout(false);
            this.groupBoxUnitSystem.PerformLayout();
            this.groupBoxCulture.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
