/*
 * Shows and edits PID polling settings: dwell time, timing mode, polling, keep-alive, fast
 * polling, unsupported-PID reads and combined SAE requests. Bind takes a host context and keeps
 * its notifier, monitor, scan tool and preferences. Assigning the preferences runs SetOptions,
 * which copies the stored values into the controls and the monitor. After that, each control's
 * CheckedChanged handler writes the user's choice into the preferences and into the monitor or
 * scan tool, and shows any exception through the notifier. Setting Checked from code also raises
 * these handlers, so SetOptions raises a flag that keeps the fast-polling confirmation from
 * appearing while stored values load.
 */
namespace PollingSettings
{
  public partial class PollingOptionsPanel : System.Windows.Forms.UserControl, WelmeBex.Resources.IApplyResources
  {
    /// <summary>
    /// True only while SetOptions runs, so the fast-polling handler can tell a loaded value from a
    /// user click.
    /// </summary>
    private bool m_boolSettingOptions;
    private App.Options.IErrorNotifier m_errdisErrorDisplay;
    private App.Options.IHostContext m_aosAppOptions;
    /// <summary>
    /// Preferences object that every handler writes into, so no handler may run before Bind sets
    /// it.
    /// </summary>
    private WelmeBex.OBD2.Applications.Preferences m_docDashboard;
    private WelmeBex.Utilities.PIDMonitor m_afwFrontEnd;
    private WelmeBex.OBD2.ScanTool m_afmMessages;

    private System.ComponentModel.IContainer m_icOptionsImageList;

    private System.Windows.Forms.TableLayoutPanel m_tlpOptions;

    private System.Windows.Forms.GroupBox m_gbMonitor;
    private System.Windows.Forms.FlowLayoutPanel m_flpPolling;
    private System.Windows.Forms.CheckBox m_chkPolling;
    private System.Windows.Forms.CheckBox m_chkFastPolling;
    private System.Windows.Forms.Label m_lblFastPolling;
    private System.Windows.Forms.GroupBox m_gbTiming;
    private System.Windows.Forms.FlowLayoutPanel m_flpTiming;
    private System.Windows.Forms.RadioButton m_rb0;
    private System.Windows.Forms.RadioButton m_rb5;
    private System.Windows.Forms.RadioButton m_rb10;
    private System.Windows.Forms.RadioButton m_rb25;
    private System.Windows.Forms.RadioButton m_rb50;
    private System.Windows.Forms.RadioButton m_rb100;
    private System.Windows.Forms.RadioButton m_rb250;
    private System.Windows.Forms.Label m_lblTimingDesciption;

    private System.Windows.Forms.GroupBox m_gbTimingMode;
    private System.Windows.Forms.RadioButton m_rbUpdateTime;
    private System.Windows.Forms.RadioButton m_rbPidsPerSecond;
    private System.Windows.Forms.TableLayoutPanel m_tlpTimingMode;
    private System.Windows.Forms.CheckBox m_chkKeepAliveEnabled;
    private System.Windows.Forms.CheckBox m_chkAttemptReadingUnsupportedPIDs;
    private System.Windows.Forms.CheckBox m_chkCombineSAEPidRequests;

    public PollingOptionsPanel()
    {
      // The designer sets m_rb0.Checked before wiring its handler, so no handler runs here while
      // m_docDashboard is still null. ApplyResourceStrings then replaces the designer's fixed
      // texts, so the controls must already exist.
      InitializeComponent();
      ApplyResourceStrings();
    }

    ///
    /// Binds the panel to the supplied host context and shows its options.
    ///
    /// Host context.
    public void Bind(App.Options.IHostContext aosAppOptions)
    {
      m_aosAppOptions = aosAppOptions;
      m_errdisErrorDisplay = aosAppOptions.ErrorNotifier;
      // The monitor and scan tool are stored before the preferences are assigned on the next line.
      // SetOptions writes to the monitor, and the checkbox handlers it triggers write to the scan
      // tool.
      m_afwFrontEnd = aosAppOptions.PidMonitor;
      m_afmMessages = aosAppOptions.ScanTool;
      DashboardOptions = aosAppOptions.Preferences;
      // SetOptions has just copied these two flags from the preferences into the monitor, so
      // reading them back here normally leaves the boxes unchanged.
      m_chkPolling.Checked = m_afwFrontEnd.PollingPIDs;
      m_chkKeepAliveEnabled.Checked = m_afwFrontEnd.KeepAliveEnabled;
      // The designer starts with Update time checked, so only the other mode changes a button and
      // raises its handler here.
      if (m_docDashboard.General.PIDTimingMode == WelmeBex.Utilities.PIDTimingMode.UpdateTime)
      {
        m_rbUpdateTime.Checked = true;
      }
      else
      {
        m_rbPidsPerSecond.Checked = true;
      }
    }

    ///
    /// Applies the resources strings to the selected language.
    ///
    public void ApplyResourceStrings()
    {
      m_chkPolling.Text = WelmeBex.Resources.General.Strings.PollingEnabledText;
      m_chkKeepAliveEnabled.Text = WelmeBex.Resources.General.Strings.KeepaliveEnabledText;
      m_chkAttemptReadingUnsupportedPIDs.Text = WelmeBex.Resources.General.Strings.AttemptReadingUnsupportedPidsText;
      m_chkFastPolling.Text = WelmeBex.Resources.General.Strings.FastPollingText;
      m_lblFastPolling.Text = WelmeBex.Resources.General.Strings.FastPollingNotAlwaysSupportedText;
      m_gbMonitor.Text = WelmeBex.Resources.General.Strings.MonitorText;
      m_lblTimingDesciption.Text = WelmeBex.Resources.General.Strings.LowerDwellTimeDescriptionText;
      m_gbTiming.Text = WelmeBex.Resources.General.Strings.DwellTimeText;
      m_rbUpdateTime.Text = WelmeBex.Resources.General.Strings.UpdateTimeText;
      m_rbPidsPerSecond.Text = WelmeBex.Resources.General.Strings.PidsPerSecondsText;
      m_gbTimingMode.Text = WelmeBex.Resources.General.Strings.TimingModeText;
      m_chkCombineSAEPidRequests.Text = WelmeBex.Resources.General.Strings.CombineSaePidRequestsCaption;
    }

    ///
    /// Sets the options on the screen to reflect what is in the dash board options object.
    ///
    private void SetOptions()
    {
      // Each Checked assignment below raises that control's handler, which writes the same value
      // back to the preferences and the monitor or scan tool.
      this.m_boolSettingOptions = true;

      try
      {
        // A value outside the seven cases checks no button, so the previously checked button stays
        // checked, but the stored value still goes to the monitor below. For example, 75 leaves
        // m_rb0 checked while DwellTimeMSec becomes 75.
        switch (m_docDashboard.General.UpdateRateMSec)
        {
          case 0:
            m_rb0.Checked = true;
            break;
          case 5:
            m_rb5.Checked = true;
            break;
          case 10:
            m_rb10.Checked = true;
            break;
          case 25:
            m_rb25.Checked = true;
            break;
          case 50:
            m_rb50.Checked = true;
            break;
          case 100:
            m_rb100.Checked = true;
            break;
          case 250:
            m_rb250.Checked = true;
            break;
        }

        // DwellTimeMSec is static, so this dwell time is shared by every PIDMonitor rather than
        // held by this panel's monitor alone.
        WelmeBex.Utilities.PIDMonitor.DwellTimeMSec = m_docDashboard.General.UpdateRateMSec;
        this.m_afwFrontEnd.PollingPIDs = m_docDashboard.General.PollingPIDsEnabled;
        m_chkPolling.Checked = m_docDashboard.General.PollingPIDsEnabled;
        this.m_afwFrontEnd.KeepAliveEnabled = m_docDashboard.General.KeepAliveEnabled;
        m_chkKeepAliveEnabled.Checked = m_docDashboard.General.KeepAliveEnabled;
        this.m_chkAttemptReadingUnsupportedPIDs.Checked = m_docDashboard.General.AttemptReadingUnsupportedPids;
        this.m_chkCombineSAEPidRequests.Checked = m_docDashboard.Communications.CommunicationSettings.CombineSAEPidRequests;
        this.m_chkFastPolling.Checked = m_docDashboard.General.SendExpectedNumberOfResponses;
      }
      finally
      {
        // Clearing the flag in finally keeps later user clicks from skipping the confirmation even
        // if a setter above throws.
        this.m_boolSettingOptions = false;
      }
    }

    ///
    /// Displays the supplied error.
    ///
    /// The error to display.
    private void DisplayError(System.Exception expException)
    {
      // With no notifier from the host context, errors caught by the handlers are dropped without
      // any display.
      if (m_errdisErrorDisplay != null)
      {
        m_errdisErrorDisplay.DisplayError(expException);
      }
    }

    ///
    /// Removes the error from display, if any.
    ///
    private void ClearError()
    {
      if (m_errdisErrorDisplay != null)
      {
        m_errdisErrorDisplay.ClearError();
      }
    }

    private WelmeBex.OBD2.Applications.Preferences DashboardOptions
    {
      get
      {
        return m_docDashboard;
      }
      set
      {
        // A null value is stored but skips SetOptions, so the controls keep whatever they last
        // showed.
        m_docDashboard = value;

        if (m_docDashboard != null)
        {
          SetOptions();
        }
      }
    }

    #region Events

    private void m_rb0_CheckedChanged(object sender, System.EventArgs e)
    {
      // CheckedChanged also fires on the button being cleared when another is chosen, and this
      // test ignores that call. The same holds for each dwell-time handler below.
      if (m_rb0.Checked == true)
      {
        int intDwellTime = 0;
        WelmeBex.Utilities.PIDMonitor.DwellTimeMSec = intDwellTime;
        // The preference is read back from the monitor's static value rather than taken from the
        // local value.
        this.m_docDashboard.General.UpdateRateMSec = WelmeBex.Utilities.PIDMonitor.DwellTimeMSec;
      }
    }

    private void m_rb5_CheckedChanged(object sender, System.EventArgs e)
    {
      if (m_rb5.Checked == true)
      {
        int intDwellTime = 5;
        WelmeBex.Utilities.PIDMonitor.DwellTimeMSec = intDwellTime;
        this.m_docDashboard.General.UpdateRateMSec = WelmeBex.Utilities.PIDMonitor.DwellTimeMSec;
      }
    }

    private void m_rb10_CheckedChanged(object sender, System.EventArgs e)
    {
      if (m_rb10.Checked == true)
      {
        int intDwellTime = 10;
        WelmeBex.Utilities.PIDMonitor.DwellTimeMSec = intDwellTime;
        this.m_docDashboard.General.UpdateRateMSec = WelmeBex.Utilities.PIDMonitor.DwellTimeMSec;
      }
    }

    private void m_rb25_CheckedChanged(object sender, System.EventArgs e)
    {
      if (m_rb25.Checked == true)
      {
        int intDwellTime = 25;
        WelmeBex.Utilities.PIDMonitor.DwellTimeMSec = intDwellTime;
        this.m_docDashboard.General.UpdateRateMSec = WelmeBex.Utilities.PIDMonitor.DwellTimeMSec;
      }
    }

    private void m_rb50_CheckedChanged(object sender, System.EventArgs e)
    {
      if (m_rb50.Checked == true)
      {
        int intDwellTime = 50;
        WelmeBex.Utilities.PIDMonitor.DwellTimeMSec = intDwellTime;
        this.m_docDashboard.General.UpdateRateMSec = WelmeBex.Utilities.PIDMonitor.DwellTimeMSec;
      }
    }

    private void m_rb100_CheckedChanged(object sender, System.EventArgs e)
    {
      if (m_rb100.Checked == true)
      {
        int intDwellTime = 100;
        WelmeBex.Utilities.PIDMonitor.DwellTimeMSec = intDwellTime;
        this.m_docDashboard.General.UpdateRateMSec = WelmeBex.Utilities.PIDMonitor.DwellTimeMSec;
      }
    }

    private void m_rb250_CheckedChanged(object sender, System.EventArgs e)
    {
      if (m_rb250.Checked == true)
      {
        int intDwellTime = 250;
        WelmeBex.Utilities.PIDMonitor.DwellTimeMSec = intDwellTime;
        this.m_docDashboard.General.UpdateRateMSec = WelmeBex.Utilities.PIDMonitor.DwellTimeMSec;
      }
    }

    private void m_chkPolling_CheckedChanged(object sender, System.EventArgs e)
    {
      try
      {
        // The monitor is set first and the preference copies its value. If the monitor throws, the
        // preference is left unchanged and only the error is shown.
        m_afwFrontEnd.PollingPIDs = m_chkPolling.Checked;
        this.m_docDashboard.General.PollingPIDsEnabled = this.m_afwFrontEnd.PollingPIDs;
      }
      catch (System.Exception eppException)
      {
        DisplayError(eppException);
      }
    }

    private void m_chkFastPolling_CheckedChanged(object sender, System.EventArgs e)
    {
      try
      {
        // The dialog appears only when the box becomes checked by the user. Unchecking, or a load
        // from SetOptions, goes straight to storing the value.
        if (m_chkFastPolling.Checked && !m_boolSettingOptions)
        {
          if (System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show(this, WelmeBex.Resources.General.Strings.FastPollingWarningMessage, WelmeBex.Resources.General.Strings.AreYouSureToContinueCaption, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1))
          {
            // Unchecking here re-enters this handler with Checked false, and that nested call
            // stores false in the preferences and the scan tool. The return then stops this outer
            // call from storing anything.
            m_chkFastPolling.Checked = false;
            return;
          }
        }

        bool fastPolling = m_chkFastPolling.Checked;
        // The setting is stored before the scan tool's, so if that fails, the stored value keeps
        // the new state and the error is only shown.
        this.m_docDashboard.General.SendExpectedNumberOfResponses = fastPolling;
        m_afmMessages.SendExpectedNumberOfResponses = fastPolling;
      }
      catch (System.Exception exception)
      {
        DisplayError(exception);
      }
    }

    private void m_chkKeepAliveEnabled_CheckedChanged(object sender, System.EventArgs e)
    {
      try
      {
        // The monitor is set before the preference, so a failing monitor setter leaves the stored
        // value untouched.
        this.m_afwFrontEnd.KeepAliveEnabled = m_chkKeepAliveEnabled.Checked;
        this.m_docDashboard.General.KeepAliveEnabled = this.m_afwFrontEnd.KeepAliveEnabled;
      }
      catch (System.Exception eppException)
      {
        DisplayError(eppException);
      }
    }

    private void m_rbUpdateTime_CheckedChanged(object sender, System.EventArgs e)
    {
      // Unlike the dwell buttons, neither timing-mode handler tests Checked, so each also runs
      // when its button is cleared and writes its own mode then too.
      try
      {
        m_docDashboard.General.PIDTimingMode = WelmeBex.Utilities.PIDTimingMode.UpdateTime;
      }
      catch (System.Exception expException)
      {
        DisplayError(expException);
      }
    }

    private void m_rbPidsPerSecond_CheckedChanged(object sender, System.EventArgs e)
    {
      try
      {
        m_docDashboard.General.PIDTimingMode = WelmeBex.Utilities.PIDTimingMode.PIDsPerSecond;
      }
      catch (System.Exception expException)
      {
        DisplayError(expException);
      }
    }

    private void m_chkAttemptReadingUnsupportedPIDs_CheckedChanged(object sender, System.EventArgs e)
    {
      try
      {
        // The preference is written first and the scan tool copies it. A scan-tool failure
        // therefore keeps the new preference and only shows the error.
        m_docDashboard.General.AttemptReadingUnsupportedPids = m_chkAttemptReadingUnsupportedPIDs.Checked;
        m_afmMessages.AttemptReadingUnsupportedPids = m_docDashboard.General.AttemptReadingUnsupportedPids;
      }
      catch (System.Exception expException)
      {
        DisplayError(expException);
      }
    }

    private void m_chkCombineSAEPidRequests_CheckedChanged(object sender, System.EventArgs e)
    {
      try
      {
        // Both targets take the checkbox value directly. If the scan-tool write throws, the
        // preference keeps the new value.
        m_docDashboard.Communications.CommunicationSettings.CombineSAEPidRequests = m_chkCombineSAEPidRequests.Checked;
        m_afmMessages.CommunicationSettings.CombineSAEPidRequests = this.m_chkCombineSAEPidRequests.Checked;
      }
      catch (System.Exception expException)
      {
        DisplayError(expException);
      }
    }

    #endregion Events

    /// Clean up any resources being used.
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (m_icOptionsImageList != null)
        {
          m_icOptionsImageList.Dispose();
        }
      }

      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    private void InitializeComponent()
    {
      this.m_tlpOptions = new System.Windows.Forms.TableLayoutPanel();
      this.m_gbMonitor = new System.Windows.Forms.GroupBox();
      this.m_flpPolling = new System.Windows.Forms.FlowLayoutPanel();
      this.m_chkPolling = new System.Windows.Forms.CheckBox();
      this.m_chkKeepAliveEnabled = new System.Windows.Forms.CheckBox();
      this.m_chkAttemptReadingUnsupportedPIDs = new System.Windows.Forms.CheckBox();
      this.m_chkFastPolling = new System.Windows.Forms.CheckBox();
      this.m_chkCombineSAEPidRequests = new System.Windows.Forms.CheckBox();
      this.m_lblFastPolling = new System.Windows.Forms.Label();
      this.m_gbTiming = new System.Windows.Forms.GroupBox();
      this.m_flpTiming = new System.Windows.Forms.FlowLayoutPanel();
      this.m_rb0 = new System.Windows.Forms.RadioButton();
      this.m_rb5 = new System.Windows.Forms.RadioButton();
      this.m_rb10 = new System.Windows.Forms.RadioButton();
      this.m_rb25 = new System.Windows.Forms.RadioButton();
      this.m_rb50 = new System.Windows.Forms.RadioButton();
      this.m_rb100 = new System.Windows.Forms.RadioButton();
      this.m_rb250 = new System.Windows.Forms.RadioButton();
      this.m_lblTimingDesciption = new System.Windows.Forms.Label();
      this.m_gbTimingMode = new System.Windows.Forms.GroupBox();
      this.m_tlpTimingMode = new System.Windows.Forms.TableLayoutPanel();
      this.m_rbUpdateTime = new System.Windows.Forms.RadioButton();
      this.m_rbPidsPerSecond = new System.Windows.Forms.RadioButton();
      this.m_tlpOptions.SuspendLayout();
      this.m_gbMonitor.SuspendLayout();
      this.m_flpPolling.SuspendLayout();
      this.m_gbTiming.SuspendLayout();
      this.m_flpTiming.SuspendLayout();
      this.m_gbTimingMode.SuspendLayout();
      this.m_tlpTimingMode.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_tlpOptions
      // 
      this.m_tlpOptions.ColumnCount = 2;
      this.m_tlpOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 280F));
      this.m_tlpOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_tlpOptions.Controls.Add(this.m_gbMonitor, 0, 0);
      this.m_tlpOptions.Controls.Add(this.m_gbTiming, 1, 0);
      this.m_tlpOptions.Controls.Add(this.m_gbTimingMode, 0, 1);
      this.m_tlpOptions.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_tlpOptions.Location = new System.Drawing.Point(0, 0);
      this.m_tlpOptions.Name = "m_tlpOptions";
      this.m_tlpOptions.RowCount = 3;
      this.m_tlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_tlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
      this.m_tlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_tlpOptions.Size = new System.Drawing.Size(624, 367);
      this.m_tlpOptions.TabIndex = 1;
      // 
      // m_gbMonitor
      // 
      this.m_gbMonitor.Controls.Add(this.m_flpPolling);
      this.m_gbMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_gbMonitor.Location = new System.Drawing.Point(2, 2);
      this.m_gbMonitor.Margin = new System.Windows.Forms.Padding(2);
      this.m_gbMonitor.Name = "m_gbMonitor";
      this.m_gbMonitor.Padding = new System.Windows.Forms.Padding(2);
      this.m_gbMonitor.Size = new System.Drawing.Size(276, 219);
      this.m_gbMonitor.TabIndex = 4;
      this.m_gbMonitor.TabStop = false;
      this.m_gbMonitor.Text = "Monitor";
      // 
      // m_flpPolling
      // 
      this.m_flpPolling.Controls.Add(this.m_chkPolling);
      this.m_flpPolling.Controls.Add(this.m_chkKeepAliveEnabled);
      this.m_flpPolling.Controls.Add(this.m_chkAttemptReadingUnsupportedPIDs);
      this.m_flpPolling.Controls.Add(this.m_chkFastPolling);
      this.m_flpPolling.Controls.Add(this.m_chkCombineSAEPidRequests);
      this.m_flpPolling.Controls.Add(this.m_lblFastPolling);
      this.m_flpPolling.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_flpPolling.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      this.m_flpPolling.Location = new System.Drawing.Point(2, 16);
      this.m_flpPolling.Name = "m_flpPolling";
      this.m_flpPolling.Padding = new System.Windows.Forms.Padding(9, 9, 0, 0);
      this.m_flpPolling.Size = new System.Drawing.Size(272, 201);
      this.m_flpPolling.TabIndex = 1;
      // 
      // m_chkPolling
      // 
      this.m_chkPolling.AutoSize = true;
      this.m_chkPolling.Font = new System.Drawing.Font("Tahoma", 11.25F);
      this.m_chkPolling.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.m_chkPolling.Location = new System.Drawing.Point(11, 11);
      this.m_chkPolling.Margin = new System.Windows.Forms.Padding(2);
      this.m_chkPolling.Name = "m_chkPolling";
      this.m_chkPolling.Size = new System.Drawing.Size(128, 22);
      this.m_chkPolling.TabIndex = 0;
      this.m_chkPolling.Text = "Polling enabled";
      this.m_chkPolling.UseVisualStyleBackColor = true;
      this.m_chkPolling.CheckedChanged += new System.EventHandler(this.m_chkPolling_CheckedChanged);
      // 
      // m_chkKeepAliveEnabled
      // 
      this.m_chkKeepAliveEnabled.AutoSize = true;
      this.m_chkKeepAliveEnabled.Font = new System.Drawing.Font("Tahoma", 11.25F);
      this.m_chkKeepAliveEnabled.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.m_chkKeepAliveEnabled.Location = new System.Drawing.Point(11, 37);
      this.m_chkKeepAliveEnabled.Margin = new System.Windows.Forms.Padding(2);
      this.m_chkKeepAliveEnabled.Name = "m_chkKeepAliveEnabled";
      this.m_chkKeepAliveEnabled.Size = new System.Drawing.Size(147, 22);
      this.m_chkKeepAliveEnabled.TabIndex = 1;
      this.m_chkKeepAliveEnabled.Text = "Keepalive enabled";
      this.m_chkKeepAliveEnabled.UseVisualStyleBackColor = true;
      this.m_chkKeepAliveEnabled.CheckedChanged += new System.EventHandler(this.m_chkKeepAliveEnabled_CheckedChanged);
      // 
      // m_chkAttemptReadingUnsupportedPIDs
      // 
      this.m_chkAttemptReadingUnsupportedPIDs.AutoSize = true;
      this.m_chkAttemptReadingUnsupportedPIDs.Font = new System.Drawing.Font("Tahoma", 11.25F);
      this.m_chkAttemptReadingUnsupportedPIDs.Location = new System.Drawing.Point(11, 63);
      this.m_chkAttemptReadingUnsupportedPIDs.Margin = new System.Windows.Forms.Padding(2);
      this.m_chkAttemptReadingUnsupportedPIDs.Name = "m_chkAttemptReadingUnsupportedPIDs";
      this.m_chkAttemptReadingUnsupportedPIDs.Size = new System.Drawing.Size(260, 22);
      this.m_chkAttemptReadingUnsupportedPIDs.TabIndex = 2;
      this.m_chkAttemptReadingUnsupportedPIDs.Text = "Attempt reading unsupported PIDs";
      this.m_chkAttemptReadingUnsupportedPIDs.UseVisualStyleBackColor = true;
      this.m_chkAttemptReadingUnsupportedPIDs.CheckedChanged += new System.EventHandler(this.m_chkAttemptReadingUnsupportedPIDs_CheckedChanged);
      // 
      // m_chkFastPolling
      // 
      this.m_chkFastPolling.AutoSize = true;
      this.m_chkFastPolling.Font = new System.Drawing.Font("Tahoma", 11.25F);
      this.m_chkFastPolling.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.m_chkFastPolling.Location = new System.Drawing.Point(11, 89);
      this.m_chkFastPolling.Margin = new System.Windows.Forms.Padding(2);
      this.m_chkFastPolling.Name = "m_chkFastPolling";
      this.m_chkFastPolling.Size = new System.Drawing.Size(104, 22);
      this.m_chkFastPolling.TabIndex = 3;
      this.m_chkFastPolling.Text = "Fast polling";
      this.m_chkFastPolling.UseVisualStyleBackColor = true;
      this.m_chkFastPolling.CheckedChanged += new System.EventHandler(this.m_chkFastPolling_CheckedChanged);
      // 
      // m_chkCombineSAEPidRequests
      // 
      this.m_chkCombineSAEPidRequests.AutoSize = true;
      this.m_chkCombineSAEPidRequests.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.m_chkCombineSAEPidRequests.Location = new System.Drawing.Point(12, 116);
      this.m_chkCombineSAEPidRequests.Name = "m_chkCombineSAEPidRequests";
      this.m_chkCombineSAEPidRequests.Size = new System.Drawing.Size(215, 22);
      this.m_chkCombineSAEPidRequests.TabIndex = 7;
      this.m_chkCombineSAEPidRequests.Text = (string)App.Text.StringDecoder.DecodeText036();
      this.m_chkCombineSAEPidRequests.UseVisualStyleBackColor = true;
      this.m_chkCombineSAEPidRequests.CheckedChanged += new System.EventHandler(this.m_chkCombineSAEPidRequests_CheckedChanged);
      // 
      // m_lblFastPolling
      // 
      this.m_lblFastPolling.AutoSize = true;
      this.m_lblFastPolling.Font = new System.Drawing.Font("Tahoma", 9.75F);
      this.m_lblFastPolling.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.m_lblFastPolling.Location = new System.Drawing.Point(12, 141);
      this.m_lblFastPolling.Name = "m_lblFastPolling";
      this.m_lblFastPolling.Padding = new System.Windows.Forms.Padding(0, 18, 0, 0);
      this.m_lblFastPolling.Size = new System.Drawing.Size(247, 50);
      this.m_lblFastPolling.TabIndex = 6;
      this.m_lblFastPolling.Text = "Fast polling is not supported by all adapters.";
      // 
      // m_gbTiming
      // 
      this.m_gbTiming.Controls.Add(this.m_flpTiming);
      this.m_gbTiming.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_gbTiming.Location = new System.Drawing.Point(283, 3);
      this.m_gbTiming.Name = "m_gbTiming";
      this.m_tlpOptions.SetRowSpan(this.m_gbTiming, 2);
      this.m_gbTiming.Size = new System.Drawing.Size(338, 287);
      this.m_gbTiming.TabIndex = 5;
      this.m_gbTiming.TabStop = false;
      this.m_gbTiming.Text = "Dwell Time";
      // 
      // m_flpTiming
      // 
      this.m_flpTiming.Controls.Add(this.m_rb0);
      this.m_flpTiming.Controls.Add(this.m_rb5);
      this.m_flpTiming.Controls.Add(this.m_rb10);
      this.m_flpTiming.Controls.Add(this.m_rb25);
      this.m_flpTiming.Controls.Add(this.m_rb50);
      this.m_flpTiming.Controls.Add(this.m_rb100);
      this.m_flpTiming.Controls.Add(this.m_rb250);
      this.m_flpTiming.Controls.Add(this.m_lblTimingDesciption);
      this.m_flpTiming.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_flpTiming.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      this.m_flpTiming.Location = new System.Drawing.Point(3, 17);
      this.m_flpTiming.Margin = new System.Windows.Forms.Padding(2);
      this.m_flpTiming.Name = "m_flpTiming";
      this.m_flpTiming.Padding = new System.Windows.Forms.Padding(10, 8, 0, 0);
      this.m_flpTiming.Size = new System.Drawing.Size(332, 267);
      this.m_flpTiming.TabIndex = 0;
      // 
      // m_rb0
      // 
      this.m_rb0.AutoSize = true;
      this.m_rb0.Checked = true;
      this.m_rb0.Font = new System.Drawing.Font("Tahoma", 11.25F);
      this.m_rb0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.m_rb0.Location = new System.Drawing.Point(12, 10);
      this.m_rb0.Margin = new System.Windows.Forms.Padding(2);
      this.m_rb0.Name = "m_rb0";
      this.m_rb0.Size = new System.Drawing.Size(120, 22);
      this.m_rb0.TabIndex = 6;
      this.m_rb0.TabStop = true;
      this.m_rb0.Text = "0 ms (no sleep)";
      this.m_rb0.UseVisualStyleBackColor = true;
      this.m_rb0.CheckedChanged += new System.EventHandler(this.m_rb0_CheckedChanged);
      // 
      // m_rb5
      // 
      this.m_rb5.AutoSize = true;
      this.m_rb5.Font = new System.Drawing.Font("Tahoma", 11.25F);
      this.m_rb5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.m_rb5.Location = new System.Drawing.Point(12, 36);
      this.m_rb5.Margin = new System.Windows.Forms.Padding(2);
      this.m_rb5.Name = "m_rb5";
      this.m_rb5.Size = new System.Drawing.Size(120, 22);
      this.m_rb5.TabIndex = 7;
      this.m_rb5.Text = "5 ms (fastest)";
      this.m_rb5.UseVisualStyleBackColor = true;
      this.m_rb5.CheckedChanged += new System.EventHandler(this.m_rb5_CheckedChanged);
      // 
      // m_rb10
      // 
      this.m_rb10.AutoSize = true;
      this.m_rb10.Font = new System.Drawing.Font("Tahoma", 11.25F);
      this.m_rb10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.m_rb10.Location = new System.Drawing.Point(12, 62);
      this.m_rb10.Margin = new System.Windows.Forms.Padding(2);
      this.m_rb10.Name = "m_rb10";
      this.m_rb10.Size = new System.Drawing.Size(128, 22);
      this.m_rb10.TabIndex = 8;
      this.m_rb10.Text = "10 ms (faster)";
      this.m_rb10.UseVisualStyleBackColor = true;
      this.m_rb10.CheckedChanged += new System.EventHandler(this.m_rb10_CheckedChanged);
      // 
      // m_rb25
      // 
      this.m_rb25.AutoSize = true;
      this.m_rb25.Font = new System.Drawing.Font("Tahoma", 11.25F);
      this.m_rb25.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.m_rb25.Location = new System.Drawing.Point(12, 88);
      this.m_rb25.Margin = new System.Windows.Forms.Padding(2);
      this.m_rb25.Name = "m_rb25";
      this.m_rb25.Size = new System.Drawing.Size(128, 22);
      this.m_rb25.TabIndex = 9;
      this.m_rb25.Text = "25 ms (fast)";
      this.m_rb25.UseVisualStyleBackColor = true;
      this.m_rb25.CheckedChanged += new System.EventHandler(this.m_rb25_CheckedChanged);
      // 
      // m_rb50
      // 
      this.m_rb50.AutoSize = true;
      this.m_rb50.Font = new System.Drawing.Font("Tahoma", 11.25F);
      this.m_rb50.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.m_rb50.Location = new System.Drawing.Point(12, 114);
      this.m_rb50.Margin = new System.Windows.Forms.Padding(2);
      this.m_rb50.Name = "m_rb50";
      this.m_rb50.Size = new System.Drawing.Size(128, 22);
      this.m_rb50.TabIndex = 10;
      this.m_rb50.Text = "50 ms (medium)";
      this.m_rb50.UseVisualStyleBackColor = true;
      this.m_rb50.CheckedChanged += new System.EventHandler(this.m_rb50_CheckedChanged);
      // 
      // m_rb100
      // 
      this.m_rb100.AutoSize = true;
      this.m_rb100.Font = new System.Drawing.Font("Tahoma", 11.25F);
      this.m_rb100.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.m_rb100.Location = new System.Drawing.Point(12, 140);
      this.m_rb100.Margin = new System.Windows.Forms.Padding(2);
      this.m_rb100.Name = "m_rb100";
      this.m_rb100.Size = new System.Drawing.Size(136, 22);
      this.m_rb100.TabIndex = 11;
      this.m_rb100.Text = "100 ms (typical)";
      this.m_rb100.UseVisualStyleBackColor = true;
      this.m_rb100.CheckedChanged += new System.EventHandler(this.m_rb100_CheckedChanged);
      // 
      // m_rb250
      // 
      this.m_rb250.AutoSize = true;
      this.m_rb250.Font = new System.Drawing.Font("Tahoma", 11.25F);
      this.m_rb250.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.m_rb250.Location = new System.Drawing.Point(12, 166);
      this.m_rb250.Margin = new System.Windows.Forms.Padding(2);
      this.m_rb250.Name = "m_rb250";
      this.m_rb250.Size = new System.Drawing.Size(136, 22);
      this.m_rb250.TabIndex = 12;
      this.m_rb250.Text = "250 ms (slow)";
      this.m_rb250.UseVisualStyleBackColor = true;
      this.m_rb250.CheckedChanged += new System.EventHandler(this.m_rb250_CheckedChanged);
      // 
      // m_lblTimingDesciption
      // 
      this.m_lblTimingDesciption.AutoSize = true;
      this.m_lblTimingDesciption.Font = new System.Drawing.Font("Tahoma", 9.75F);
      this.m_lblTimingDesciption.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.m_lblTimingDesciption.Location = new System.Drawing.Point(13, 190);
      this.m_lblTimingDesciption.Name = "m_lblTimingDesciption";
      this.m_lblTimingDesciption.Padding = new System.Windows.Forms.Padding(0, 18, 0, 0);
      this.m_lblTimingDesciption.Size = new System.Drawing.Size(261, 34);
      this.m_lblTimingDesciption.TabIndex = 5;
      this.m_lblTimingDesciption.Text = "Lower dwell times increase the effective amount of time that a PID can be read.";
      // 
      // m_gbTimingMode
      // 
      this.m_gbTimingMode.Controls.Add(this.m_tlpTimingMode);
      this.m_gbTimingMode.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_gbTimingMode.Location = new System.Drawing.Point(3, 226);
      this.m_gbTimingMode.Name = "m_gbTimingMode";
      this.m_gbTimingMode.Size = new System.Drawing.Size(274, 64);
      this.m_gbTimingMode.TabIndex = 5;
      this.m_gbTimingMode.TabStop = false;
      this.m_gbTimingMode.Text = "Timing Mode";
      // 
      // m_tlpTimingMode
      // 
      this.m_tlpTimingMode.ColumnCount = 2;
      this.m_tlpTimingMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlpTimingMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_tlpTimingMode.Controls.Add(this.m_rbUpdateTime, 0, 0);
      this.m_tlpTimingMode.Controls.Add(this.m_rbPidsPerSecond, 1, 0);
      this.m_tlpTimingMode.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_tlpTimingMode.Location = new System.Drawing.Point(3, 17);
      this.m_tlpTimingMode.Name = "m_tlpTimingMode";
      this.m_tlpTimingMode.RowCount = 1;
      this.m_tlpTimingMode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_tlpTimingMode.Size = new System.Drawing.Size(268, 44);
      this.m_tlpTimingMode.TabIndex = 12;
      // 
      // m_rbUpdateTime
      // 
      this.m_rbUpdateTime.AutoSize = true;
      this.m_rbUpdateTime.Checked = true;
      this.m_rbUpdateTime.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_rbUpdateTime.Font = new System.Drawing.Font("Tahoma", 11.25F);
      this.m_rbUpdateTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.m_rbUpdateTime.Location = new System.Drawing.Point(3, 3);
      this.m_rbUpdateTime.Name = "m_rbUpdateTime";
      this.m_rbUpdateTime.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
      this.m_rbUpdateTime.Size = new System.Drawing.Size(115, 38);
      this.m_rbUpdateTime.TabIndex = 4;
      this.m_rbUpdateTime.TabStop = true;
      this.m_rbUpdateTime.Text = "Update time";
      this.m_rbUpdateTime.UseVisualStyleBackColor = true;
      this.m_rbUpdateTime.CheckedChanged += new System.EventHandler(this.m_rbUpdateTime_CheckedChanged);
      // 
      // m_rbPidsPerSecond
      // 
      this.m_rbPidsPerSecond.AutoSize = true;
      this.m_rbPidsPerSecond.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_rbPidsPerSecond.Font = new System.Drawing.Font("Tahoma", 11.25F);
      this.m_rbPidsPerSecond.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.m_rbPidsPerSecond.Location = new System.Drawing.Point(124, 3);
      this.m_rbPidsPerSecond.Name = "m_rbPidsPerSecond";
      this.m_rbPidsPerSecond.Size = new System.Drawing.Size(141, 38);
      this.m_rbPidsPerSecond.TabIndex = 5;
      this.m_rbPidsPerSecond.Text = "PIDs per second";
      this.m_rbPidsPerSecond.UseVisualStyleBackColor = true;
      this.m_rbPidsPerSecond.CheckedChanged += new System.EventHandler(this.m_rbPidsPerSecond_CheckedChanged);
      // 
      // PollingOptionsPanel
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.AutoScrollMinSize = new System.Drawing.Size(600, 320);
      this.AutoSize = true;
      this.Controls.Add(this.m_tlpOptions);
      this.Font = new System.Drawing.Font("Tahoma", 9F);
      this.Name = "DashboardSetup";
      this.Size = new System.Drawing.Size(624, 367);
      this.m_tlpOptions.ResumeLayout(false);
      this.m_gbMonitor.ResumeLayout(false);
      this.m_flpPolling.ResumeLayout(false);
      this.m_flpPolling.PerformLayout();
      this.m_gbTiming.ResumeLayout(false);
      this.m_flpTiming.ResumeLayout(false);
      this.m_flpTiming.PerformLayout();
      this.m_gbTimingMode.ResumeLayout(false);
      this.m_tlpTimingMode.ResumeLayout(false);
      this.m_tlpTimingMode.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
