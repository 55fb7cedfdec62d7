/*
 * Sets up the extra port controls and keeps the chosen baud rate, port name and rate-raise flag in
 * the shared CommSettings object. It also runs the external latency tool. Init wires the handlers
 * after InitializeComponent, so each edit to a control writes straight into mConnectionSettings,
 * and errors from these writes go to the context's status display. Assigning SerialPortSettings
 * pulls the stored values into the controls, and the baud-rate step always writes its resolved
 * rate back. After a successful latency change, or a dispatcher message while the scan tool is
 * disconnected, the port list is rebuilt and mCurrentComPort is assigned back to ComPort.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using WelmeBex;
using WelmeBex.Interfaces;
using WelmeBex.OBD2;
using WelmeBex.Utilities;

namespace WelmeBex.OBD2.Applications
{
    public partial class CommunicationSetup : UserControl
    {
        /// <summary>
        /// Created in the constructor before Init runs, because Init sets their text, fonts,
        /// margins and handlers.
        /// </summary>
        CheckBox _AutoPortConfigurationCheckBox;
        RadioButton _LowLatencyPortRadioButton;
        TextBox _otherLatencyTextBox;
        Button _decreasePortLatencyButton;

        #region Utility Functions
        /// <summary>
        /// Must run once, after the constructor has created the four fields above, because it
        /// dereferences each of them. InitializeComponent comes first so the designer panels exist
        /// before anything else is set up.
        /// </summary>
        void Init()
        {
            this.InitializeComponent();

            // Shared 11-point font in the control's own font family, used by the radio button and
            // the check box.
            mFont = new System.Drawing.Font(this.Font.FontFamily, 11f);
            //
            // _LowLatencyPortRadioButton
            //
            _LowLatencyPortRadioButton.Text = WelmeBex.Resources.General.Strings.OtherText;
            _LowLatencyPortRadioButton.Font = mFont;
            _LowLatencyPortRadioButton.AutoSize = true;
            // Zeroing this right margin, and the text box's left margin below, removes the gap
            // between the two controls.
            Padding margin = _LowLatencyPortRadioButton.Margin;
            _LowLatencyPortRadioButton.Margin = new Padding(margin.Left, margin.Top, 0, margin.Bottom);
            _LowLatencyPortRadioButton.CheckedChanged += LowLatencyPortRadioButton_CheckedChanged;
            //
            // _otherLatencyTextBox
            //
            _otherLatencyTextBox.Width = 40;
            _otherLatencyTextBox.MaxLength = 3;
            margin = _otherLatencyTextBox.Margin;
            _otherLatencyTextBox.Margin = new Padding(0, margin.Top, margin.Right, margin.Bottom);
            _otherLatencyTextBox.TextChanged += otherLatencyTextBox_TextChanged;
            //
            // _AutoPortConfigurationCheckBox
            //
            _AutoPortConfigurationCheckBox.Text = Properties.Resources.AutomaticallyIncreaseBaudRateText;
            _AutoPortConfigurationCheckBox.Font = mFont;
            _AutoPortConfigurationCheckBox.AutoSize = true;
            // Writes the flag through a cast to ConnectionSettings. A null or differently typed
            // settings object throws here, and the exception is shown in the status display
            // instead of escaping the event.
            _AutoPortConfigurationCheckBox.CheckedChanged += delegate
            {
                try
                {
                    ((ConnectionSettings)mConnectionSettings).ChangeCommunicationRateOnConnect = _AutoPortConfigurationCheckBox.Checked;
                }
                catch (Exception ex)
                {
                    mContext.StatusDisplay.DisplayError(ex);
                }
            };
            //
            // _decreasePortLatencyButton
            //
            _decreasePortLatencyButton.Text = Properties.Resources.DecreasePortLatencyText;
            _decreasePortLatencyButton.Margin = new Padding(0, 20, 0, 3);
            _decreasePortLatencyButton.AutoSize = true;
            _decreasePortLatencyButton.Click += new EventHandler(DecreasePortLatencyButton_Click);
            _decreasePortLatencyButton.Image = Properties.Resources.Shield.ToBitmap();
            _decreasePortLatencyButton.ImageAlign = ContentAlignment.MiddleLeft;
            _decreasePortLatencyButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            // The button appears only when File.Exists finds the helper at sLatencyUtilityPath,
            // and this check is made once, here.
            _decreasePortLatencyButton.Visible = File.Exists(sLatencyUtilityPath);
            _NewPortList();
        }

        /// <summary>
        /// Checks the radio button for the rate and records it, then always copies mBaudRate into
        /// the settings in finally. Example: 57600 with a button checks it and enables the
        /// auto-raise box, while 115200 disables the box. An unlisted 12345 changes nothing in the
        /// UI and writes back the previous rate, which is 38400 on a fresh control.
        /// </summary>
        void _InitBaudRateRaioButton(int rate)
        {
            try
            {
                // Raised for the whole update and cleared in finally, even if checking the button
                // throws.
                mBaudRateChanging = true;
                if (_BaudRateButton.ContainsKey(rate))
                {
                    _BaudRateButton[rate].Checked = true;
                    mBaudRate = rate;
                    _AutoPortConfigurationCheckBox.Enabled = (mBaudRate < 115200);
                }
            }
            finally
            {
                if (mConnectionSettings != null)
                {
                    mConnectionSettings.BaudRate = mBaudRate;
                }
                mBaudRateChanging = false;
            }
        }

        /// <summary>
        /// Rebuilds the port panel: one radio button per serial port present, then the
        /// low-latency port option with its text box and the latency button. The button of the
        /// port in use, if that port is still present, comes up checked; mCurrentComPort keeps
        /// that name for the callers to assign back.
        /// </summary>
        void _NewPortList()
        {
            mCurrentComPort = ComPort;
            _FlowLayoutPanel.SuspendLayout();
            try
            {
                _FlowLayoutPanel.Controls.Clear();
                mComPortRadioButtons.Clear();
                foreach (string portName in System.IO.Ports.SerialPort.GetPortNames())
                {
                    if (mComPortRadioButtons.ContainsKey(portName))
                        continue;
                    RadioButton radioButton = new RadioButton();
                    radioButton.Text = portName;
                    radioButton.Font = mFont;
                    radioButton.AutoSize = true;
                    radioButton.Checked = portName == mCurrentComPort;
                    radioButton.CheckedChanged += ComPortRadioButton_CheckedChanged;
                    mComPortRadioButtons.Add(portName, radioButton);
                    _FlowLayoutPanel.Controls.Add(radioButton);
                }
                _FlowLayoutPanel.Controls.Add(_LowLatencyPortRadioButton);
                _FlowLayoutPanel.Controls.Add(_otherLatencyTextBox);
                _FlowLayoutPanel.SetFlowBreak(_otherLatencyTextBox, true);
                _FlowLayoutPanel.Controls.Add(_decreasePortLatencyButton);
            }
            finally
            {
                _FlowLayoutPanel.ResumeLayout();
            }
        }

        /// <summary>
        /// One radio button per rate of mBaudRates, then the auto-raise box; the current rate's
        /// button comes up checked.
        /// </summary>
        void _InitBaudRatePanel()
        {
            _FlowLayoutPanelBaudRateRB.SuspendLayout();
            try
            {
                _FlowLayoutPanelBaudRateRB.Controls.Clear();
                _BaudRateButton.Clear();
                foreach (int rate in mBaudRates)
                {
                    RadioButton radioButton = new RadioButton();
                    radioButton.Text = rate.ToString();
                    radioButton.Tag = rate;
                    radioButton.Font = mFont;
                    radioButton.AutoSize = true;
                    radioButton.CheckedChanged += BaudRateRadioButton_CheckedChanged;
                    _BaudRateButton.Add(rate, radioButton);
                    _FlowLayoutPanelBaudRateRB.Controls.Add(radioButton);
                }
                _FlowLayoutPanelBaudRateRB.Controls.Add(_AutoPortConfigurationCheckBox);
                _InitBaudRateRaioButton(mBaudRate);
            }
            finally
            {
                _FlowLayoutPanelBaudRateRB.ResumeLayout();
            }
        }

        void _DecreasePortLatency(string portName)
        {
            Process process = new Process();
            try
            {
                // Verb is honoured only when UseShellExecute is true.
                process.StartInfo.UseShellExecute = true;
                process.StartInfo.Verb = Strings.RunAsAdministratorVerb;
                process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                process.StartInfo.FileName = Path.GetFullPath(sLatencyUtilityPath);
                process.StartInfo.Arguments = string.Format(Strings.SetLatencyArgumentFormat, portName);
                // If the launch fails, Start throws and the exception reaches the click handler's
                // catch. A false return, or a run longer than 30 seconds, ends without any
                // message, and the process object is disposed but not killed.
                if (process.Start())
                {
                    if (process.WaitForExit(30000))
                    {
                        int exitCode = process.ExitCode;
                        // A non-zero exit code is shown in an error box together with the code.
                        // Zero rebuilds the port list and assigns the current port again.
                        if (exitCode != 0)
                        {
                            MessageBox.Show(this, string.Format(Strings.ErrorFormat, Properties.Resources.FailedToChangeLatencyText, exitCode), Properties.Resources.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(this, Properties.Resources.LatencySuccessfullyChangedText, Properties.Resources.SucceededText, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            _NewPortList();
                            ComPort = mCurrentComPort;
                        }
                    }
                }
            }
            finally
            {
                if (process != null)
                {
                    process.Dispose();
                }
            }
        }
        #endregion
        #region Event Handlers
        void DecreasePortLatencyButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears any earlier error first, so only this attempt's failure is shown. An
                // empty ComPort skips the helper.
                mContext.StatusDisplay.ClearError();
                string portName = this.ComPort;
                if (!string.IsNullOrEmpty(portName))
                {
                    _DecreasePortLatency(portName);
                }
            }
            catch (Exception ex)
            {
                mContext.StatusDisplay.DisplayError(ex);
            }
        }

        /// <summary>
        /// Only while the low-latency option is checked, this rebuilds the settings port name from
        /// the format and the typed text. The text is not checked, MaxLength caps it at three
        /// characters, and every keystroke writes a new name.
        /// </summary>
        void otherLatencyTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (_LowLatencyPortRadioButton.Checked)
                {
                    mConnectionSettings.ComPort = string.Format(Strings.LowLatencyPortFormat, _otherLatencyTextBox.Text);
                }
            }
            catch (Exception ex)
            {
                mContext.StatusDisplay.DisplayError(ex);
            }
        }

        /// <summary>
        /// A checked port becomes the port in use and is written into the settings.
        /// </summary>
        void ComPortRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                RadioButton radioButton = (RadioButton)sender;
                if (radioButton.Checked)
                {
                    ComPort = radioButton.Text;
                    mConnectionSettings.ComPort = ComPort;
                }
            }
            catch (Exception ex)
            {
                mContext.StatusDisplay.DisplayError(ex);
            }
        }

        /// <summary>
        /// Checking the low-latency option takes its port name from the text box; the text box is
        /// usable only while the option is checked.
        /// </summary>
        void LowLatencyPortRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                _otherLatencyTextBox.Enabled = _LowLatencyPortRadioButton.Checked;
                if (_LowLatencyPortRadioButton.Checked)
                {
                    ComPort = string.Format(Strings.LowLatencyPortFormat, _otherLatencyTextBox.Text);
                    mConnectionSettings.ComPort = ComPort;
                }
            }
            catch (Exception ex)
            {
                mContext.StatusDisplay.DisplayError(ex);
            }
        }

        /// <summary>
        /// A checked rate button sets the rate; while _InitBaudRateRaioButton itself is checking a
        /// button, nothing is done again.
        /// </summary>
        void BaudRateRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                RadioButton radioButton = (RadioButton)sender;
                if (radioButton.Checked && !mBaudRateChanging)
                    _InitBaudRateRaioButton((int)radioButton.Tag);
            }
            catch (Exception ex)
            {
                mContext.StatusDisplay.DisplayError(ex);
            }
        }

        private void MessageDispatcher_MessageReceived(object sender, EventArgs e)
        {
            try
            {
                // Messages that arrive while the scan tool is connected leave the port list
                // unchanged.
                if (!mContext.ScanTool.Connected)
                {
                    _NewPortList();
                    ComPort = mCurrentComPort;
                }
            }
            catch (Exception ex)
            {
                mContext.StatusDisplay.DisplayError(ex);
            }
        }
        #endregion
        #region Properties
        public CommSettings SerialPortSettings
        {
            get
            {
                return mConnectionSettings;
            }
            // A null value is stored without touching the controls. Otherwise baud rate, port and
            // the auto-raise flag are copied in that order. The baud-rate step writes its resolved
            // rate back, so a stored rate with no radio button is replaced by the control's
            // current one.
            set
            {
                mConnectionSettings = value;
                if (mConnectionSettings != null)
                {
                    this.BaudRate = mConnectionSettings.BaudRate;
                    this.ComPort = mConnectionSettings.ComPort;
                    // When this changes the box, its CheckedChanged handler writes the same value
                    // back into the settings.
                    _AutoPortConfigurationCheckBox.Checked = ((ConnectionSettings)mConnectionSettings).ChangeCommunicationRateOnConnect;
                }
            }
        }

        /// <summary>
        /// Plain storage: assigning a name here does not select a radio button or change the
        /// settings.
        /// </summary>
        string ComPort
        {
            get;
            set;
        }

        int BaudRate
        {
            get
            {
                return mBaudRate;
            }
            set
            {
                // Goes through _InitBaudRateRaioButton, so values without a button are ignored and
                // the settings always receive the current rate.
                _InitBaudRateRaioButton(value);
            }
        }
        #endregion
        #region Memeber Variables
        IContext mContext;

        /// <summary>
        /// True only while _InitBaudRateRaioButton is changing the checked button.
        /// </summary>
        bool mBaudRateChanging;
        Dictionary<string, RadioButton> mComPortRadioButtons = new Dictionary<string, RadioButton>();
        /// <summary>
        /// Map from rate to radio button; a rate with no entry cannot be selected.
        /// </summary>
        Dictionary<int, RadioButton> _BaudRateButton = new Dictionary<int, RadioButton>();
        /// <summary>
        /// Starting rate until the settings or a selection replace it.
        /// </summary>
        int mBaudRate = 38400;
        static readonly int[] defaultRate = { 9600, 38400, 57600, 115200 };
        /// <summary>
        /// Rates passed to Initialize, used to build the baud-rate panel.
        /// </summary>
        int[] mBaudRates;

        Font mFont;

        /// <summary>
        /// Shared settings object that the handlers here write into; it is null until
        /// SerialPortSettings is assigned.
        /// </summary>
        CommSettings mConnectionSettings;
        string mCurrentComPort;

        /// <summary>
        /// Disposed together with the control in Dispose.
        /// </summary>
        IContainer mComponents;
        #region Designer Fields
        static readonly string sLatencyUtilityPath;
        #endregion
        #endregion
    }
}
