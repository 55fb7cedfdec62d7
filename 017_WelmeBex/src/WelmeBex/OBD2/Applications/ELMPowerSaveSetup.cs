/*
 * A Windows Forms panel that shows and edits an ELM adapter's power-save settings. Assigning
 * PowerSaveSettings fills the checkbox and radio buttons; reading it builds a new settings object
 * from those controls and the last assigned value. Initialize must provide the context before
 * DisplayError runs.
 */
using System;
using System.Windows.Forms;
using WelmeBex.Interfaces;
namespace WelmeBex.OBD2.Applications
{
    public class ELMPowerSaveSetup : UserControl
    {
        #region field      
        private IContext m_context;   
        private ELMPowerSaveSettings m_currentPowerSaveSettings;
        private System.ComponentModel.IContainer components;
        private GroupBox m_groupBoxPowerSave;
        private TableLayoutPanel m_tableLayoutPanel;
        private CheckBox m_checkBoxEnablePowerSave;
        private Label m_labelTimeout;
        private RadioButton m_radioButtonTimeout1min;
        private RadioButton m_radioButtonTimeout4min;
        #endregion
        #region constructor 
        public ELMPowerSaveSetup()
        {
            InitializeComponent();
        }
        #endregion
        #region properties 
        public ELMPowerSaveSettings PowerSaveSettings
        {
            get 
            {
                // The timeout depends only on the 1-minute button, so if neither button is checked
                // the result is FourMinutes.
                return new ELMPowerSaveSettings(true, m_checkBoxEnablePowerSave.Checked, m_radioButtonTimeout1min.Checked ? ELMLowerPowerTimeout.OneMinute : ELMLowerPowerTimeout.FourMinutes, m_currentPowerSaveSettings); 
            }
            set
            {
                m_currentPowerSaveSettings = value;
                // A null value is still stored, but the controls keep their current state.
                if (value != null)
                {
                    // Checked only when both flags are on, so trigger on with master off shows
                    // unchecked.
                    m_checkBoxEnablePowerSave.Checked = value.UartSleepTriggerOn && value.MasterEnableOn;
                    m_radioButtonTimeout1min.Checked = value.UartSleepTimeout == ELMLowerPowerTimeout.OneMinute;
                    // Set explicitly because unchecking the 1-minute button does not check the
                    // 4-minute one.
                    m_radioButtonTimeout4min.Checked = !m_radioButtonTimeout1min.Checked;
                }
            }
        }
        #endregion
        #region methods
        /// <summary>
        /// Shows the options the connected adapter holds; when reading them fails the controls keep
        /// their designer state and the error goes to the status display.
        /// </summary>
        public void Initialize(IContext context)
        {
            m_context = context;
            try
            {
                if (context.ScanTool != null && context.ScanTool.Connected)
                {
                    PowerSaveSettings = context.ScanTool.ReadELMPowerSaveSettings();
                }
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        /// <summary>
        /// Writes the edited options to the adapter (they take effect at its next reset).
        /// </summary>
        public void Save()
        {
            m_context.ScanTool.WritePowerSaveSettings(PowerSaveSettings);
        }
        private void DisplayError(Exception e)
        {
            // Throws NullReferenceException if Initialize was never called.
            m_context.StatusDisplay.DisplayError(e);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region designer
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ELMPowerSaveSetup));
            m_groupBoxPowerSave = new GroupBox();
            m_tableLayoutPanel = new TableLayoutPanel();
            m_checkBoxEnablePowerSave = new CheckBox();
            m_labelTimeout = new Label();
            m_radioButtonTimeout1min = new RadioButton();
            m_radioButtonTimeout4min = new RadioButton();
            m_groupBoxPowerSave.SuspendLayout();
            m_tableLayoutPanel.SuspendLayout();
            SuspendLayout();
            m_groupBoxPowerSave.Controls.Add(m_tableLayoutPanel);
            resources.ApplyResources(m_groupBoxPowerSave, "m_groupBoxPowerSave");
            m_groupBoxPowerSave.Name = "m_groupBoxPowerSave";
            m_groupBoxPowerSave.TabStop = false;
            resources.ApplyResources(m_tableLayoutPanel, "m_tableLayoutPanel");
            m_tableLayoutPanel.Controls.Add(m_checkBoxEnablePowerSave, 0, 0);
            m_tableLayoutPanel.Controls.Add(m_labelTimeout, 0, 1);
            m_tableLayoutPanel.Controls.Add(m_radioButtonTimeout1min, 0, 3);
            m_tableLayoutPanel.Controls.Add(m_radioButtonTimeout4min, 1, 3);
            m_tableLayoutPanel.Name = "m_tableLayoutPanel";
            resources.ApplyResources(m_checkBoxEnablePowerSave, "m_checkBoxEnablePowerSave");
            m_tableLayoutPanel.SetColumnSpan(m_checkBoxEnablePowerSave, 2);
            m_checkBoxEnablePowerSave.Name = "m_checkBoxEnablePowerSave";
            m_checkBoxEnablePowerSave.UseVisualStyleBackColor = true;
            resources.ApplyResources(m_labelTimeout, "m_labelTimeout");
            m_tableLayoutPanel.SetColumnSpan(m_labelTimeout, 2);
            m_labelTimeout.Name = "m_labelTimeout";
            resources.ApplyResources(m_radioButtonTimeout1min, "m_radioButtonTimeout1min");
            m_radioButtonTimeout1min.Name = "m_radioButtonTimeout1min";
            m_radioButtonTimeout1min.TabStop = true;
            m_radioButtonTimeout1min.UseVisualStyleBackColor = true;
            resources.ApplyResources(m_radioButtonTimeout4min, "m_radioButtonTimeout4min");
            m_radioButtonTimeout4min.Name = "m_radioButtonTimeout4min";
            m_radioButtonTimeout4min.TabStop = true;
            m_radioButtonTimeout4min.UseVisualStyleBackColor = true;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(m_groupBoxPowerSave);
            Name = "ELMPowerSaveSetup";
            m_groupBoxPowerSave.ResumeLayout(false);
            m_tableLayoutPanel.ResumeLayout(false);
            m_tableLayoutPanel.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
