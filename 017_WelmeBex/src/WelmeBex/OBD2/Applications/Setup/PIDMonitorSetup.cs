/*
 * Lets the user adjust live sensor monitoring and pushes each change straight to the running
 * PIDMonitor or ScanTool and to the shared Preferences. Initialize must be called once with the
 * context before any control is used. It stores the collaborators, and assigning Preferences loads
 * the saved values into the controls. Every control is wired to CheckedChanged, so loading values
 * also runs the same handlers a user click would. The initializing flag only serves to skip the
 * confirmation prompt during that load. Errors from the writes go to the status display instead of
 * propagating.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WelmeBex.Interfaces;
using WelmeBex.OBD2;
using WelmeBex.Utilities;

namespace WelmeBex.OBD2.Applications.Setup
{
    public class PIDMonitorSetup : UserControl
    {
        /// <summary>
        /// True only while InitializeOptions runs; checkBoxExpectedResponses_Click reads it to skip
        /// the confirmation prompt when the box is set from saved preferences rather than by the
        /// user.
        /// </summary>
        private bool initializing = false;
        private PIDMonitor pidMonitor = null;
        private ScanTool scanTool = null;
        private IErrorDisplay statusDisplay = null;
        private IContext context = null;
        /// <summary>
        /// Backing field for Preferences; the handlers dereference it without a null test, so they
        /// expect Initialize to have run first.
        /// </summary>
        private Preferences preferences = null;
        #region Constructor

        public PIDMonitorSetup()
        {
            InitializeComponent();
        }

        #endregion        // Constructor

        #region Public interface

        /// <summary>
        /// Order matters: pidMonitor and scanTool are stored before Preferences is assigned,
        /// because the setter runs InitializeOptions and the CheckedChanged handlers it triggers
        /// write to both. Assigning the property rather than the field is what loads the saved
        /// options.
        /// </summary>
        public void Initialize(IContext context)
        {
            this.context = context;
            this.statusDisplay = context.StatusDisplay;
            this.pidMonitor = context.PidMonitor;
            this.scanTool = context.ScanTool;
            this.Preferences = context.Preferences;
            // Mirrors the monitor's flags, which InitializeOptions has just set from preferences.
            this.checkBoxPollPIDs.Checked = this.pidMonitor.PollingPIDs;
            this.checkBoxKeepAlive.Checked = this.pidMonitor.KeepAliveEnabled;

            // Timing mode is loaded here, outside InitializeOptions and without the initializing
            // flag; checking a button fires the timing handlers, which write the same mode back.
            if (this.preferences.General.PIDTimingMode == PIDTimingMode.UpdateTime)
                this.radioButtonScanToolDefault.Checked = true;
            else
                this.radioButtonMinimumTime.Checked = true;

        }

        #endregion      // Public Interface

        #region Properties

        /// <summary>
        /// Copies saved preferences onto the controls and the monitor. The flag is set first and
        /// cleared in finally, so even if a write throws, later user changes still get the
        /// confirmation prompt.
        /// </summary>
        private void InitializeOptions()
        {
            this.initializing = true;

            try
            {
                // Only the seven listed rates select a button; any other value, say 75, leaves the
                // current selection as it is. Setting Checked fires the matching handler, which
                // writes the same rate back to DwellTimeMSec and preferences.
                switch (this.preferences.General.UpdateRateMSec)
                {
                    case 0:
                        this.radioButtonContinuous.Checked = true;
                        break;

                    case 5:
                        this.radioButton5Ms.Checked = true;
                        break;

                    case 10:
                        this.radioButton10Ms.Checked = true;
                        break;

                    case 25:
                        this.radioButton25Ms.Checked = true;
                        break;

                    case 50:
                        this.radioButton50Ms.Checked = true;
                        break;

                    case 100:
                        this.radioButton100Ms.Checked = true;
                        break;

                    case 250:
                        this.radioButton250Ms.Checked = true;
                        break;
                }

                // Applied directly because checking a button that is already checked raises no
                // CheckedChanged, e.g. a saved 0 while Continuous is checked by default. This line
                // also applies a rate that has no button, such as 75.
                PIDMonitor.DwellTimeMSec = this.preferences.General.UpdateRateMSec;
                this.pidMonitor.PollingPIDs = this.preferences.General.PollingPIDsEnabled; ;
                this.checkBoxPollPIDs.Checked = this.preferences.General.PollingPIDsEnabled;
                this.pidMonitor.KeepAliveEnabled = this.preferences.General.KeepAliveEnabled;
                this.checkBoxKeepAlive.Checked = this.preferences.General.KeepAliveEnabled;
                this.checkBoxAttemptReadingUnsupportedPids.Checked = this.preferences.General.AttemptReadingUnsupportedPids;
                // Because initializing is true, checking this box here updates
                // scanTool.SendExpectedNumberOfResponses without asking.
                this.checkBoxExpectedResponses.Checked = this.preferences.General.SendExpectedNumberOfResponses;
            }
            finally
            {
                this.initializing = false;
            }
        }

        /// <summary>
        /// Displays an exception.
        /// </summary>
        /// <param name="e">The exception.</param>
        private void DisplayError(Exception e)
        {
            // Errors are shown only when a status display was supplied; otherwise they are dropped
            // silently.
            if (this.statusDisplay != null)
                this.statusDisplay.DisplayError(e);
        }

        /// <summary>
        /// Clears a displayed exception.
        /// </summary>
        private void ClearDisplayedError()
        {
            if (this.statusDisplay != null)
                this.statusDisplay.ClearError();
        }

        /// <summary>
        /// Setting a non-null value reloads all options into the controls; null only clears the
        /// field.
        /// </summary>
        private Preferences Preferences
        {
            get { return this.preferences; }
            set
            {
                this.preferences = value;

                if (this.preferences != null)
                    this.InitializeOptions();
            }
        }

        #endregion // Properties

        #region Event handlers

        /// <summary>
        /// Rate handlers are attached to CheckedChanged, which fires when a button is cleared as
        /// well as when it is checked; the Checked test makes only the newly selected button write
        /// its rate. DwellTimeMSec is static on PIDMonitor, so it is set on the type, not on
        /// this.pidMonitor, and then saved as the preference.
        /// </summary>
        private void radioButtonContinuous_Click(object sender, System.EventArgs e)
        {
            if (this.radioButtonContinuous.Checked)
            {
                PIDMonitor.DwellTimeMSec = 0;
                this.preferences.General.UpdateRateMSec = PIDMonitor.DwellTimeMSec;
            }
        }

        private void radioButton5Ms_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton5Ms.Checked)
            {
                PIDMonitor.DwellTimeMSec = 5;
                this.preferences.General.UpdateRateMSec = PIDMonitor.DwellTimeMSec;
            }
        }

        private void radioButton10Ms_Click(object sender, System.EventArgs e)
        {
            if (this.radioButton10Ms.Checked)
            {
                PIDMonitor.DwellTimeMSec = 10;
                this.preferences.General.UpdateRateMSec = PIDMonitor.DwellTimeMSec;
            }
        }

        private void radioButton25Ms_Click(object sender, System.EventArgs e)
        {
            if (this.radioButton25Ms.Checked)
            {
                PIDMonitor.DwellTimeMSec = 25;
                this.preferences.General.UpdateRateMSec = PIDMonitor.DwellTimeMSec;
            }
        }

        private void radioButton50Ms_Click_1(object sender, EventArgs e)
        {
            if (this.radioButton50Ms.Checked)
            {
                PIDMonitor.DwellTimeMSec = 50;
                this.preferences.General.UpdateRateMSec = PIDMonitor.DwellTimeMSec;
            }
        }

        private void radioButton100Ms_Click(object sender, System.EventArgs e)
        {
            if (this.radioButton100Ms.Checked)
            {
                PIDMonitor.DwellTimeMSec = 100;
                this.preferences.General.UpdateRateMSec = PIDMonitor.DwellTimeMSec;
            }
        }

        private void radioButton250Ms_Click(object sender, System.EventArgs e)
        {
            if (this.radioButton250Ms.Checked)
            {
                PIDMonitor.DwellTimeMSec = 250;
                this.preferences.General.UpdateRateMSec = PIDMonitor.DwellTimeMSec;
            }
        }

        /// <summary>
        /// Writes to the monitor first and saves the value read back from it, so a setter that
        /// throws leaves the preference unchanged and the error is displayed.
        /// </summary>
        private void checkBoxPollPIDs_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.pidMonitor.PollingPIDs = this.checkBoxPollPIDs.Checked;
                this.preferences.General.PollingPIDsEnabled = this.pidMonitor.PollingPIDs;
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        private void checkBoxKeepAlive_Click(object sender, EventArgs e)
        {
            try
            {
                this.pidMonitor.KeepAliveEnabled = this.checkBoxKeepAlive.Checked;
                this.preferences.General.KeepAliveEnabled = this.pidMonitor.KeepAliveEnabled;
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        /// <summary>
        /// Only a check made by the user asks for confirmation, not an uncheck or a check made
        /// during InitializeOptions. Answering No toggles the box back, which re-enters this
        /// handler with Checked false. That pass skips the prompt and writes false to the scan tool
        /// and preferences, leaving both as they were before.
        /// </summary>
        private void checkBoxExpectedResponses_Click(object sender, EventArgs e)
        {
            try
            {
                bool runCheck = true;
                if (this.checkBoxExpectedResponses.Checked && (false == this.initializing))
                {
                    if (DialogResult.No == MessageBox.Show(this,
                                                           Properties.Resources.FastPollingWarningMessage,
                                                     Properties.Resources.AreYouSureToContinueCaption,
                                                     MessageBoxButtons.YesNo,
                                                     MessageBoxIcon.Question))
                    {
                        runCheck = false;
                    }
                }
                if (runCheck)
                {
                    this.scanTool.SendExpectedNumberOfResponses = this.checkBoxExpectedResponses.Checked;
                    this.preferences.General.SendExpectedNumberOfResponses = this.checkBoxExpectedResponses.Checked;
                }
                else
                {
                    this.checkBoxExpectedResponses.Checked = !this.checkBoxExpectedResponses.Checked;
                }
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        /// <summary>
        /// Attached to CheckedChanged and writes without testing Checked, so it runs both when this
        /// button becomes checked and when its sibling clears it.
        /// </summary>
        private void radioButtonScanToolDefault_Click(object sender, EventArgs e)
        {
            try
            {
                this.preferences.General.PIDTimingMode = PIDTimingMode.UpdateTime;
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        private void radioButtonMinimumTime_Click(object sender, EventArgs e)
        {
            try
            {
                this.preferences.General.PIDTimingMode = PIDTimingMode.PIDsPerSecond;
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        /// <summary>
        /// Saves to preferences first, then applies the saved value to the scan tool.
        /// </summary>
        private void checkBoxAttemptReadingUnsupportedPids_Click(object sender, EventArgs e)
        {
            try
            {
                this.preferences.General.AttemptReadingUnsupportedPids = this.checkBoxAttemptReadingUnsupportedPids.Checked;
                this.scanTool.AttemptReadingUnsupportedPids = this.preferences.General.AttemptReadingUnsupportedPids;
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        /// <summary>
        /// Disposes the designer's component container, then lets the base control dispose itself
        /// and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion // Event handlers

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.GroupBox groupBoxOptions;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelOptions;
        private System.Windows.Forms.CheckBox checkBoxPollPIDs;
        private System.Windows.Forms.CheckBox checkBoxExpectedResponses;
        private System.Windows.Forms.Label labelOptionsNote;
        private System.Windows.Forms.GroupBox groupBoxUpdateRate;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelUpdateRate;
        private System.Windows.Forms.RadioButton radioButtonContinuous;
        private System.Windows.Forms.RadioButton radioButton5Ms;
        private System.Windows.Forms.RadioButton radioButton10Ms;
        private System.Windows.Forms.RadioButton radioButton25Ms;
        private System.Windows.Forms.RadioButton radioButton50Ms;
        private System.Windows.Forms.RadioButton radioButton100Ms;
        private System.Windows.Forms.RadioButton radioButton250Ms;
        private System.Windows.Forms.Label labelUpdateRateNote;
        private System.Windows.Forms.GroupBox groupBoxPIDTiming;
        private System.Windows.Forms.RadioButton radioButtonMinimumTime;
        private System.Windows.Forms.RadioButton radioButtonScanToolDefault;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPIDTiming;
        private System.Windows.Forms.CheckBox checkBoxKeepAlive;
        private System.Windows.Forms.CheckBox checkBoxAttemptReadingUnsupportedPids;

        /// <summary>
        /// Builds the layout from resources. Continuous and ScanToolDefault are set Checked before
        /// their handlers are attached, so no handler runs during construction, while preferences
        /// is still null.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PIDMonitorSetup));
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxOptions = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelOptions = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxPollPIDs = new System.Windows.Forms.CheckBox();
            this.checkBoxKeepAlive = new System.Windows.Forms.CheckBox();
            this.checkBoxExpectedResponses = new System.Windows.Forms.CheckBox();
            this.labelOptionsNote = new System.Windows.Forms.Label();
            this.groupBoxUpdateRate = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelUpdateRate = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonContinuous = new System.Windows.Forms.RadioButton();
            this.radioButton5Ms = new System.Windows.Forms.RadioButton();
            this.radioButton10Ms = new System.Windows.Forms.RadioButton();
            this.radioButton25Ms = new System.Windows.Forms.RadioButton();
            this.radioButton50Ms = new System.Windows.Forms.RadioButton();
            this.radioButton100Ms = new System.Windows.Forms.RadioButton();
            this.radioButton250Ms = new System.Windows.Forms.RadioButton();
            this.labelUpdateRateNote = new System.Windows.Forms.Label();
            this.groupBoxPIDTiming = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelPIDTiming = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonScanToolDefault = new System.Windows.Forms.RadioButton();
            this.radioButtonMinimumTime = new System.Windows.Forms.RadioButton();
            this.checkBoxAttemptReadingUnsupportedPids = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanelMain.SuspendLayout();
            this.groupBoxOptions.SuspendLayout();
            this.flowLayoutPanelOptions.SuspendLayout();
            this.groupBoxUpdateRate.SuspendLayout();
            this.flowLayoutPanelUpdateRate.SuspendLayout();
            this.groupBoxPIDTiming.SuspendLayout();
            this.tableLayoutPanelPIDTiming.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxOptions, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxUpdateRate, 1, 0);
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxPIDTiming, 0, 1);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.Controls.Add(this.flowLayoutPanelOptions);
            resources.ApplyResources(this.groupBoxOptions, "groupBoxOptions");
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.TabStop = false;
            // 
            // flowLayoutPanelOptions
            // 
            this.flowLayoutPanelOptions.Controls.Add(this.checkBoxPollPIDs);
            this.flowLayoutPanelOptions.Controls.Add(this.checkBoxKeepAlive);
            this.flowLayoutPanelOptions.Controls.Add(this.checkBoxAttemptReadingUnsupportedPids);
            this.flowLayoutPanelOptions.Controls.Add(this.checkBoxExpectedResponses);
            this.flowLayoutPanelOptions.Controls.Add(this.labelOptionsNote);
            resources.ApplyResources(this.flowLayoutPanelOptions, "flowLayoutPanelOptions");
            this.flowLayoutPanelOptions.Name = "flowLayoutPanelOptions";
            // 
            // checkBoxPollPIDs
            // 
            resources.ApplyResources(this.checkBoxPollPIDs, "checkBoxPollPIDs");
            this.checkBoxPollPIDs.Name = "checkBoxPollPIDs";
            this.checkBoxPollPIDs.UseVisualStyleBackColor = true;
            this.checkBoxPollPIDs.CheckedChanged += new System.EventHandler(this.checkBoxPollPIDs_Click);
            // 
            // checkBoxKeepAlive
            // 
            resources.ApplyResources(this.checkBoxKeepAlive, "checkBoxKeepAlive");
            this.checkBoxKeepAlive.Name = "checkBoxKeepAlive";
            this.checkBoxKeepAlive.UseVisualStyleBackColor = true;
            this.checkBoxKeepAlive.CheckedChanged += new System.EventHandler(this.checkBoxKeepAlive_Click);
            // 
            // checkBoxExpectedResponses
            // 
            resources.ApplyResources(this.checkBoxExpectedResponses, "checkBoxExpectedResponses");
            this.checkBoxExpectedResponses.Name = "checkBoxExpectedResponses";
            this.checkBoxExpectedResponses.UseVisualStyleBackColor = true;
            this.checkBoxExpectedResponses.CheckedChanged += new System.EventHandler(this.checkBoxExpectedResponses_Click);
            // 
            // labelOptionsNote
            // 
            resources.ApplyResources(this.labelOptionsNote, "labelOptionsNote");
            this.labelOptionsNote.Name = "labelOptionsNote";
            // 
            // groupBoxUpdateRate
            // 
            this.groupBoxUpdateRate.Controls.Add(this.flowLayoutPanelUpdateRate);
            resources.ApplyResources(this.groupBoxUpdateRate, "groupBoxUpdateRate");
            this.groupBoxUpdateRate.Name = "groupBoxUpdateRate";
            this.tableLayoutPanelMain.SetRowSpan(this.groupBoxUpdateRate, 2);
            this.groupBoxUpdateRate.TabStop = false;
            // 
            // flowLayoutPanelUpdateRate
            // 
            this.flowLayoutPanelUpdateRate.Controls.Add(this.radioButtonContinuous);
            this.flowLayoutPanelUpdateRate.Controls.Add(this.radioButton5Ms);
            this.flowLayoutPanelUpdateRate.Controls.Add(this.radioButton10Ms);
            this.flowLayoutPanelUpdateRate.Controls.Add(this.radioButton25Ms);
            this.flowLayoutPanelUpdateRate.Controls.Add(this.radioButton50Ms);
            this.flowLayoutPanelUpdateRate.Controls.Add(this.radioButton100Ms);
            this.flowLayoutPanelUpdateRate.Controls.Add(this.radioButton250Ms);
            this.flowLayoutPanelUpdateRate.Controls.Add(this.labelUpdateRateNote);
            resources.ApplyResources(this.flowLayoutPanelUpdateRate, "flowLayoutPanelUpdateRate");
            this.flowLayoutPanelUpdateRate.Name = "flowLayoutPanelUpdateRate";
            // 
            // radioButtonContinuous
            // 
            resources.ApplyResources(this.radioButtonContinuous, "radioButtonContinuous");
            this.radioButtonContinuous.Checked = true;
            this.radioButtonContinuous.Name = "radioButtonContinuous";
            this.radioButtonContinuous.TabStop = true;
            this.radioButtonContinuous.UseVisualStyleBackColor = true;
            this.radioButtonContinuous.CheckedChanged += new System.EventHandler(this.radioButtonContinuous_Click);
            // 
            // radioButton5Ms
            // 
            resources.ApplyResources(this.radioButton5Ms, "radioButton5Ms");
            this.radioButton5Ms.Name = "radioButton5Ms";
            this.radioButton5Ms.UseVisualStyleBackColor = true;
            this.radioButton5Ms.CheckedChanged += new System.EventHandler(this.radioButton5Ms_CheckedChanged);
            // 
            // radioButton10Ms
            // 
            resources.ApplyResources(this.radioButton10Ms, "radioButton10Ms");
            this.radioButton10Ms.Name = "radioButton10Ms";
            this.radioButton10Ms.UseVisualStyleBackColor = true;
            this.radioButton10Ms.CheckedChanged += new System.EventHandler(this.radioButton10Ms_Click);
            // 
            // radioButton25Ms
            // 
            resources.ApplyResources(this.radioButton25Ms, "radioButton25Ms");
            this.radioButton25Ms.Name = "radioButton25Ms";
            this.radioButton25Ms.UseVisualStyleBackColor = true;
            this.radioButton25Ms.CheckedChanged += new System.EventHandler(this.radioButton25Ms_Click);
            // 
            // radioButton50Ms
            // 
            resources.ApplyResources(this.radioButton50Ms, "radioButton50Ms");
            this.radioButton50Ms.Name = "radioButton50Ms";
            this.radioButton50Ms.UseVisualStyleBackColor = true;
            this.radioButton50Ms.CheckedChanged += new System.EventHandler(this.radioButton50Ms_Click_1);
            // 
            // radioButton100Ms
            // 
            resources.ApplyResources(this.radioButton100Ms, "radioButton100Ms");
            this.radioButton100Ms.Name = "radioButton100Ms";
            this.radioButton100Ms.UseVisualStyleBackColor = true;
            this.radioButton100Ms.CheckedChanged += new System.EventHandler(this.radioButton100Ms_Click);
            // 
            // radioButton250Ms
            // 
            resources.ApplyResources(this.radioButton250Ms, "radioButton250Ms");
            this.radioButton250Ms.Name = "radioButton250Ms";
            this.radioButton250Ms.UseVisualStyleBackColor = true;
            this.radioButton250Ms.CheckedChanged += new System.EventHandler(this.radioButton250Ms_Click);
            // 
            // labelUpdateRateNote
            // 
            resources.ApplyResources(this.labelUpdateRateNote, "labelUpdateRateNote");
            this.labelUpdateRateNote.Name = "labelUpdateRateNote";
            // 
            // groupBoxPIDTiming
            // 
            this.groupBoxPIDTiming.Controls.Add(this.tableLayoutPanelPIDTiming);
            resources.ApplyResources(this.groupBoxPIDTiming, "groupBoxPIDTiming");
            this.groupBoxPIDTiming.Name = "groupBoxPIDTiming";
            this.groupBoxPIDTiming.TabStop = false;
            // 
            // tableLayoutPanelPIDTiming
            // 
            resources.ApplyResources(this.tableLayoutPanelPIDTiming, "tableLayoutPanelPIDTiming");
            this.tableLayoutPanelPIDTiming.Controls.Add(this.radioButtonScanToolDefault, 0, 0);
            this.tableLayoutPanelPIDTiming.Controls.Add(this.radioButtonMinimumTime, 1, 0);
            this.tableLayoutPanelPIDTiming.Name = "tableLayoutPanelPIDTiming";
            // 
            // radioButtonScanToolDefault
            // 
            resources.ApplyResources(this.radioButtonScanToolDefault, "radioButtonScanToolDefault");
            this.radioButtonScanToolDefault.Checked = true;
            this.radioButtonScanToolDefault.Name = "radioButtonScanToolDefault";
            this.radioButtonScanToolDefault.TabStop = true;
            this.radioButtonScanToolDefault.UseVisualStyleBackColor = true;
            this.radioButtonScanToolDefault.CheckedChanged += new System.EventHandler(this.radioButtonScanToolDefault_Click);
            // 
            // radioButtonMinimumTime
            // 
            resources.ApplyResources(this.radioButtonMinimumTime, "radioButtonMinimumTime");
            this.radioButtonMinimumTime.Name = "radioButtonMinimumTime";
            this.radioButtonMinimumTime.UseVisualStyleBackColor = true;
            this.radioButtonMinimumTime.CheckedChanged += new System.EventHandler(this.radioButtonMinimumTime_Click);
            // 
            // checkBoxAttemptReadingUnsupportedPids
            // 
            resources.ApplyResources(this.checkBoxAttemptReadingUnsupportedPids, "checkBoxAttemptReadingUnsupportedPids");
            this.checkBoxAttemptReadingUnsupportedPids.Name = "checkBoxAttemptReadingUnsupportedPids";
            this.checkBoxAttemptReadingUnsupportedPids.UseVisualStyleBackColor = true;
            this.checkBoxAttemptReadingUnsupportedPids.CheckedChanged += new System.EventHandler(this.checkBoxAttemptReadingUnsupportedPids_Click);
            // 
            // PIDMonitorSetup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "PIDMonitorSetup";
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.groupBoxOptions.ResumeLayout(false);
            this.flowLayoutPanelOptions.ResumeLayout(false);
            this.flowLayoutPanelOptions.PerformLayout();
            this.groupBoxUpdateRate.ResumeLayout(false);
            this.flowLayoutPanelUpdateRate.ResumeLayout(false);
            this.flowLayoutPanelUpdateRate.PerformLayout();
            this.groupBoxPIDTiming.ResumeLayout(false);
            this.tableLayoutPanelPIDTiming.ResumeLayout(false);
            this.tableLayoutPanelPIDTiming.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }

}
