/*
 * A Windows Forms control that edits a settings object through four side-by-side groups:
 * serial-line sleep, serial-line wake, external-input sleep and external-input wake. Each group
 * has an on/off check box and one or two numeric text boxes. PowerSaveSettings is the only data
 * path: the setter writes each value into its control as decimal text, and the getter parses the
 * text back into a new object. Initialize supplies the context that error display goes through.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WelmeBex.Interfaces;

namespace WelmeBex.OBD2.Applications
{
    public partial class OBDLinkPowerSaveSetup : UserControl
    {
        #region Private Members

        private IContext m_context;

        private UInt16 m_uartSleepTimeout;
        private UInt32 m_uartWakeupPulseMin;
        private UInt32 m_uartWakeupPulseMax;
        private UInt32 m_externalSleepMinActiveTime;
        private UInt32 m_externalWakeMinInactiveTime;

        private IContainer components;
        private TableLayoutPanel MainTableLayoutPanel;
        private GroupBox UartWakeGroupBox;
        private TableLayoutPanel UartWakeTableLayoutPanel;
        private CheckBox UartWakeTriggerEnable;
        private Label UartPulseMinLabel;
        private TextBox UartPulseMinTextBox;
        private Label UartPulseMaxLabel;
        private TextBox UartPulseMaxTextBox;
        private GroupBox UartSleepGroupBox;
        private TableLayoutPanel UartSleepTableLayoutPanel;
        private CheckBox UartSleepTriggerEnable;
        private Label UartSleepTimeoutLabel;
        private TextBox UartSleepTimeoutTextBox;
        private GroupBox ExternalSleepGroupBox;
        private TableLayoutPanel ExternalSleepTableLayoutPanel;
        private CheckBox ExternalTriggerSleepEnable;
        private Label ExternalSleepMinActiveTimeLabel;
        private TextBox ExternalTriggerSleepMinActiveTime;
        private GroupBox ExternalWakeGroupBox;
        private TableLayoutPanel ExternalWakeTableLayoutPanel;
        private CheckBox ExternalTriggerWakeEnable;
        private Label ExternalWakeMinInactiveTimeLabel;
        private TextBox ExternalTriggerWakeMinInactiveTime;

        #endregion

        public OBDLinkPowerSaveSetup()
        {
            // Must run before the property is set, because the setter writes into controls created
            // here. The default object then fills every box with digits, so the getter can parse
            // right after construction.
            InitializeComponent();

            PowerSaveSettings = new STNPowerSaveSettings();
        }

        public STNPowerSaveSettings PowerSaveSettings
        {
            get
            {
                // Every read reparses all the text boxes. Empty, non-numeric or out-of-range text
                // throws. For example, "70000" in the sleep-timeout box overflows UInt16, whose
                // maximum is 65535. Arguments go in the constructor's order: serial sleep, serial
                // wake, external sleep, then external wake.
                return new STNPowerSaveSettings(
                               UartSleepTriggerEnable.Checked,
                               UInt16.Parse(UartSleepTimeoutTextBox.Text),
                               UartWakeTriggerEnable.Checked,
                               UInt32.Parse(UartPulseMinTextBox.Text),
                               UInt32.Parse(UartPulseMaxTextBox.Text),
                               ExternalTriggerSleepEnable.Checked,
                               UInt32.Parse(ExternalTriggerSleepMinActiveTime.Text),
                               ExternalTriggerWakeEnable.Checked,
                               UInt32.Parse(ExternalTriggerWakeMinInactiveTime.Text));
            }
            set
            {
                // value must not be null. Nothing is range-checked here.
                this.UartSleepTriggerEnable.Checked = value.UartSleepTriggerOn;
                this.UartSleepTimeoutTextBox.Text = value.UartSleepTimeout.ToString();
                this.UartWakeTriggerEnable.Checked = value.UartWakeTriggerOn;
                this.UartPulseMinTextBox.Text = value.UartWakeupPulseMin.ToString();
                this.UartPulseMaxTextBox.Text = value.UartWakeupPulseMax.ToString();
                this.ExternalTriggerSleepEnable.Checked = value.ExternalSleepTriggerOn;
                this.ExternalTriggerSleepMinActiveTime.Text = value.ExternalSleepMinActiveTime.ToString();
                this.ExternalTriggerWakeEnable.Checked = value.ExternalWakeTriggerOn;
                this.ExternalTriggerWakeMinInactiveTime.Text = value.ExternalWakeMinInactiveTime.ToString();
            }
        }

        public void Initialize(IContext context)
        {
            this.m_context = context;
        }

        #region Form Display Helper

        private void DisplayException(Exception e)
        {
            // Depends on Initialize having been called, or m_context is null.
            m_context.StatusDisplay.DisplayError(e);
        }

        #endregion

        #region Text Box Handlers

        // Each box keeps the last number typed into it in its field; text that is not a number
        // of the field's size leaves the field as it was and shows why.

        private void UartSleepTimeoutTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_uartSleepTimeout = UInt16.Parse(UartSleepTimeoutTextBox.Text);
            }
            catch (Exception ex)
            {
                DisplayException(ex);
            }
        }

        private void UartPulseMinTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_uartWakeupPulseMin = UInt32.Parse(UartPulseMinTextBox.Text);
            }
            catch (Exception ex)
            {
                DisplayException(ex);
            }
        }

        private void UartPulseMaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_uartWakeupPulseMax = UInt32.Parse(UartPulseMaxTextBox.Text);
            }
            catch (Exception ex)
            {
                DisplayException(ex);
            }
        }

        private void ExternalTriggerSleepMinActiveTime_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_externalSleepMinActiveTime = UInt32.Parse(ExternalTriggerSleepMinActiveTime.Text);
            }
            catch (Exception ex)
            {
                DisplayException(ex);
            }
        }

        private void ExternalTriggerWakeMinInactiveTime_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_externalWakeMinInactiveTime = UInt32.Parse(ExternalTriggerWakeMinInactiveTime.Text);
            }
            catch (Exception ex)
            {
                DisplayException(ex);
            }
        }

        #endregion

        #region Load / Dispose

        protected override void Dispose(Boolean disposing)
        {
            // Releases components only on an explicit Dispose and only if they were set.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Places the groups in columns 0 to 3 of the main table. Each group stacks its check box,
        /// labels and boxes in rows. Text, size and position come from the resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OBDLinkPowerSaveSetup));
            this.MainTableLayoutPanel = new TableLayoutPanel();
            this.ExternalWakeGroupBox = new GroupBox();
            this.ExternalWakeTableLayoutPanel = new TableLayoutPanel();
            this.ExternalTriggerWakeEnable = new CheckBox();
            this.ExternalWakeMinInactiveTimeLabel = new Label();
            this.ExternalTriggerWakeMinInactiveTime = new TextBox();
            this.UartWakeGroupBox = new GroupBox();
            this.UartWakeTableLayoutPanel = new TableLayoutPanel();
            this.UartWakeTriggerEnable = new CheckBox();
            this.UartPulseMinLabel = new Label();
            this.UartPulseMinTextBox = new TextBox();
            this.UartPulseMaxLabel = new Label();
            this.UartPulseMaxTextBox = new TextBox();
            this.UartSleepGroupBox = new GroupBox();
            this.UartSleepTableLayoutPanel = new TableLayoutPanel();
            this.UartSleepTriggerEnable = new CheckBox();
            this.UartSleepTimeoutLabel = new Label();
            this.UartSleepTimeoutTextBox = new TextBox();
            this.ExternalSleepGroupBox = new GroupBox();
            this.ExternalSleepTableLayoutPanel = new TableLayoutPanel();
            this.ExternalTriggerSleepEnable = new CheckBox();
            this.ExternalSleepMinActiveTimeLabel = new Label();
            this.ExternalTriggerSleepMinActiveTime = new TextBox();
            this.MainTableLayoutPanel.SuspendLayout();
            this.ExternalWakeGroupBox.SuspendLayout();
            this.ExternalWakeTableLayoutPanel.SuspendLayout();
            this.UartWakeGroupBox.SuspendLayout();
            this.UartWakeTableLayoutPanel.SuspendLayout();
            this.UartSleepGroupBox.SuspendLayout();
            this.UartSleepTableLayoutPanel.SuspendLayout();
            this.ExternalSleepGroupBox.SuspendLayout();
            this.ExternalSleepTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainTableLayoutPanel
            // 
            resources.ApplyResources(this.MainTableLayoutPanel, "MainTableLayoutPanel");
            this.MainTableLayoutPanel.Controls.Add(this.ExternalWakeGroupBox, 3, 0);
            this.MainTableLayoutPanel.Controls.Add(this.UartWakeGroupBox, 1, 0);
            this.MainTableLayoutPanel.Controls.Add(this.UartSleepGroupBox, 0, 0);
            this.MainTableLayoutPanel.Controls.Add(this.ExternalSleepGroupBox, 2, 0);
            this.MainTableLayoutPanel.Name = "MainTableLayoutPanel";
            // 
            // ExternalWakeGroupBox
            // 
            this.ExternalWakeGroupBox.Controls.Add(this.ExternalWakeTableLayoutPanel);
            resources.ApplyResources(this.ExternalWakeGroupBox, "ExternalWakeGroupBox");
            this.ExternalWakeGroupBox.Name = "ExternalWakeGroupBox";
            this.ExternalWakeGroupBox.TabStop = false;
            // 
            // ExternalWakeTableLayoutPanel
            // 
            resources.ApplyResources(this.ExternalWakeTableLayoutPanel, "ExternalWakeTableLayoutPanel");
            this.ExternalWakeTableLayoutPanel.Controls.Add(this.ExternalTriggerWakeEnable, 0, 0);
            this.ExternalWakeTableLayoutPanel.Controls.Add(this.ExternalWakeMinInactiveTimeLabel, 0, 1);
            this.ExternalWakeTableLayoutPanel.Controls.Add(this.ExternalTriggerWakeMinInactiveTime, 0, 2);
            this.ExternalWakeTableLayoutPanel.Name = "ExternalWakeTableLayoutPanel";
            // 
            // ExternalTriggerWakeEnable
            // 
            resources.ApplyResources(this.ExternalTriggerWakeEnable, "ExternalTriggerWakeEnable");
            this.ExternalTriggerWakeEnable.Name = "ExternalTriggerWakeEnable";
            this.ExternalTriggerWakeEnable.UseVisualStyleBackColor = true;
            // 
            // ExternalWakeMinInactiveTimeLabel
            // 
            resources.ApplyResources(this.ExternalWakeMinInactiveTimeLabel, "ExternalWakeMinInactiveTimeLabel");
            this.ExternalWakeMinInactiveTimeLabel.Name = "ExternalWakeMinInactiveTimeLabel";
            // 
            // ExternalTriggerWakeMinInactiveTime
            // 
            resources.ApplyResources(this.ExternalTriggerWakeMinInactiveTime, "ExternalTriggerWakeMinInactiveTime");
            this.ExternalTriggerWakeMinInactiveTime.Name = "ExternalTriggerWakeMinInactiveTime";
            this.ExternalTriggerWakeMinInactiveTime.TextChanged += new EventHandler(this.ExternalTriggerWakeMinInactiveTime_TextChanged);
            // 
            // UartWakeGroupBox
            // 
            this.UartWakeGroupBox.Controls.Add(this.UartWakeTableLayoutPanel);
            resources.ApplyResources(this.UartWakeGroupBox, "UartWakeGroupBox");
            this.UartWakeGroupBox.Name = "UartWakeGroupBox";
            this.UartWakeGroupBox.TabStop = false;
            // 
            // UartWakeTableLayoutPanel
            // 
            resources.ApplyResources(this.UartWakeTableLayoutPanel, "UartWakeTableLayoutPanel");
            this.UartWakeTableLayoutPanel.Controls.Add(this.UartWakeTriggerEnable, 0, 0);
            this.UartWakeTableLayoutPanel.Controls.Add(this.UartPulseMinLabel, 0, 1);
            this.UartWakeTableLayoutPanel.Controls.Add(this.UartPulseMinTextBox, 0, 2);
            this.UartWakeTableLayoutPanel.Controls.Add(this.UartPulseMaxLabel, 0, 3);
            this.UartWakeTableLayoutPanel.Controls.Add(this.UartPulseMaxTextBox, 0, 4);
            this.UartWakeTableLayoutPanel.Name = "UartWakeTableLayoutPanel";
            // 
            // UartWakeTriggerEnable
            // 
            resources.ApplyResources(this.UartWakeTriggerEnable, "UartWakeTriggerEnable");
            this.UartWakeTriggerEnable.Name = "UartWakeTriggerEnable";
            this.UartWakeTriggerEnable.UseVisualStyleBackColor = true;
            // 
            // UartPulseMinLabel
            // 
            resources.ApplyResources(this.UartPulseMinLabel, "UartPulseMinLabel");
            this.UartPulseMinLabel.Name = "UartPulseMinLabel";
            // 
            // UartPulseMinTextBox
            // 
            resources.ApplyResources(this.UartPulseMinTextBox, "UartPulseMinTextBox");
            this.UartPulseMinTextBox.Name = "UartPulseMinTextBox";
            this.UartPulseMinTextBox.TextChanged += new EventHandler(this.UartPulseMinTextBox_TextChanged);
            // 
            // UartPulseMaxLabel
            // 
            resources.ApplyResources(this.UartPulseMaxLabel, "UartPulseMaxLabel");
            this.UartPulseMaxLabel.Name = "UartPulseMaxLabel";
            // 
            // UartPulseMaxTextBox
            // 
            resources.ApplyResources(this.UartPulseMaxTextBox, "UartPulseMaxTextBox");
            this.UartPulseMaxTextBox.Name = "UartPulseMaxTextBox";
            this.UartPulseMaxTextBox.TextChanged += new EventHandler(this.UartPulseMaxTextBox_TextChanged);
            // 
            // UartSleepGroupBox
            // 
            this.UartSleepGroupBox.Controls.Add(this.UartSleepTableLayoutPanel);
            resources.ApplyResources(this.UartSleepGroupBox, "UartSleepGroupBox");
            this.UartSleepGroupBox.Name = "UartSleepGroupBox";
            this.UartSleepGroupBox.TabStop = false;
            // 
            // UartSleepTableLayoutPanel
            // 
            resources.ApplyResources(this.UartSleepTableLayoutPanel, "UartSleepTableLayoutPanel");
            this.UartSleepTableLayoutPanel.Controls.Add(this.UartSleepTriggerEnable, 0, 0);
            this.UartSleepTableLayoutPanel.Controls.Add(this.UartSleepTimeoutLabel, 0, 1);
            this.UartSleepTableLayoutPanel.Controls.Add(this.UartSleepTimeoutTextBox, 0, 2);
            this.UartSleepTableLayoutPanel.Name = "UartSleepTableLayoutPanel";
            // 
            // UartSleepTriggerEnable
            // 
            resources.ApplyResources(this.UartSleepTriggerEnable, "UartSleepTriggerEnable");
            this.UartSleepTriggerEnable.Name = "UartSleepTriggerEnable";
            this.UartSleepTriggerEnable.UseVisualStyleBackColor = true;
            // 
            // UartSleepTimeoutLabel
            // 
            resources.ApplyResources(this.UartSleepTimeoutLabel, "UartSleepTimeoutLabel");
            this.UartSleepTimeoutLabel.Name = "UartSleepTimeoutLabel";
            // 
            // UartSleepTimeoutTextBox
            // 
            resources.ApplyResources(this.UartSleepTimeoutTextBox, "UartSleepTimeoutTextBox");
            this.UartSleepTimeoutTextBox.Name = "UartSleepTimeoutTextBox";
            this.UartSleepTimeoutTextBox.TextChanged += new EventHandler(this.UartSleepTimeoutTextBox_TextChanged);
            // 
            // ExternalSleepGroupBox
            // 
            this.ExternalSleepGroupBox.Controls.Add(this.ExternalSleepTableLayoutPanel);
            resources.ApplyResources(this.ExternalSleepGroupBox, "ExternalSleepGroupBox");
            this.ExternalSleepGroupBox.Name = "ExternalSleepGroupBox";
            this.ExternalSleepGroupBox.TabStop = false;
            // 
            // ExternalSleepTableLayoutPanel
            // 
            resources.ApplyResources(this.ExternalSleepTableLayoutPanel, "ExternalSleepTableLayoutPanel");
            this.ExternalSleepTableLayoutPanel.Controls.Add(this.ExternalTriggerSleepEnable, 0, 0);
            this.ExternalSleepTableLayoutPanel.Controls.Add(this.ExternalSleepMinActiveTimeLabel, 0, 1);
            this.ExternalSleepTableLayoutPanel.Controls.Add(this.ExternalTriggerSleepMinActiveTime, 0, 2);
            this.ExternalSleepTableLayoutPanel.Name = "ExternalSleepTableLayoutPanel";
            // 
            // ExternalTriggerSleepEnable
            // 
            resources.ApplyResources(this.ExternalTriggerSleepEnable, "ExternalTriggerSleepEnable");
            this.ExternalTriggerSleepEnable.Name = "ExternalTriggerSleepEnable";
            this.ExternalTriggerSleepEnable.UseVisualStyleBackColor = true;
            // 
            // ExternalSleepMinActiveTimeLabel
            // 
            resources.ApplyResources(this.ExternalSleepMinActiveTimeLabel, "ExternalSleepMinActiveTimeLabel");
            this.ExternalSleepMinActiveTimeLabel.Name = "ExternalSleepMinActiveTimeLabel";
            // 
            // ExternalTriggerSleepMinActiveTime
            // 
            resources.ApplyResources(this.ExternalTriggerSleepMinActiveTime, "ExternalTriggerSleepMinActiveTime");
            this.ExternalTriggerSleepMinActiveTime.Name = "ExternalTriggerSleepMinActiveTime";
            this.ExternalTriggerSleepMinActiveTime.TextChanged += new EventHandler(this.ExternalTriggerSleepMinActiveTime_TextChanged);
            // 
            // OBDLinkPowerSaveSetup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.MainTableLayoutPanel);
            this.Name = "OBDLinkPowerSaveSetup";
            this.MainTableLayoutPanel.ResumeLayout(false);
            this.ExternalWakeGroupBox.ResumeLayout(false);
            this.ExternalWakeTableLayoutPanel.ResumeLayout(false);
            this.ExternalWakeTableLayoutPanel.PerformLayout();
            this.UartWakeGroupBox.ResumeLayout(false);
            this.UartWakeTableLayoutPanel.ResumeLayout(false);
            this.UartWakeTableLayoutPanel.PerformLayout();
            this.UartSleepGroupBox.ResumeLayout(false);
            this.UartSleepTableLayoutPanel.ResumeLayout(false);
            this.UartSleepTableLayoutPanel.PerformLayout();
            this.ExternalSleepGroupBox.ResumeLayout(false);
            this.ExternalSleepTableLayoutPanel.ResumeLayout(false);
            this.ExternalSleepTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
