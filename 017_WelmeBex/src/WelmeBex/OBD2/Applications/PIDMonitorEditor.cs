/*
 * Builds a control that shows a parameter's description and a polling-rate field filled from a
 * keypad, and gives its host dialog a caption, an icon and a confirm-button state. The constructor
 * runs InitializeComponent first, so the label and field exist before they are filled. PollingRate
 * parses the field again each time it is read.
 */
using System;
using System.Windows.Forms;
using WelmeBex.OBD2;
using WelmeBex;
using System.Drawing;

namespace WelmeBex.OBD2.Applications
{
    using WelmeBex.OBD2.Applications.Properties;
    public partial class PIDMonitorEditor : UserControl, IHasDisplayOptions, IEnablesButton
    {
        private System.ComponentModel.IContainer components;
        Keypad keypad;
        TextBox textBox;
        Label labelPidDescription;
        /// <summary>
        /// Starts true and is what ButtonEnabled reports to the host.
        /// </summary>
        bool buttonEnabled = true;

        public PIDMonitorEditor(PID pid, uint currentPollingRate)
        {
            InitializeComponent();
            // The label's resource text is a format string, and its placeholder receives the
            // description.
            labelPidDescription.Text = string.Format(labelPidDescription.Text, pid.Description);
            textBox.Text = currentPollingRate.ToString();
            // Selecting the whole value lets the first keypad entry replace it.
            textBox.SelectAll();
        }
        public uint PollingRate
        {
            get
            {
                // Parsing as a double lets oversized input be clamped, so "5000000000" returns
                // 4294967295 and "2.7" truncates to 2.
                double polRate = double.Parse(textBox.Text);
                if (polRate > UInt32.MaxValue)
                    return UInt32.MaxValue;
                return (uint)polRate;
            }
        }

        public string TitleText
        {
            get { return Resources.SetPollingRateCaption; }
        }
        public Icon Icon
        {
            get { return Resources.SetPollingRate; }
        }

        public bool ButtonEnabled
        {
            get { return buttonEnabled; }
        }
        public event EventHandler<SetButtonStateEventArgs> SetButtonState;

        protected void OnSetButtonStateEnable(SetButtonStateEventArgs e)
        {
            if (SetButtonState != null) SetButtonState(this, e); 
        }

        /// <summary>
        /// A digit replaces the selected text, or goes in at the caret; Backspace takes off the
        /// last character and Clear empties the box. The host's button is usable only while the
        /// box holds a value.
        /// </summary>
        private void keypad_NumericKeyPressed(object sender, KeypadEventArgs e)
        {
            switch (e.Key)
            {
                case global::Key.Backspace:
                    if (textBox.Text.Length > 0)
                        textBox.Text = textBox.Text.Substring(0, textBox.Text.Length - 1);
                    break;
                case global::Key.Clear:
                    textBox.Text = string.Empty;
                    break;
                default:
                    textBox.SelectedText = ((int)e.Key).ToString();
                    break;
            }
            bool enabled = textBox.Text.Length > 0;
            if (enabled != buttonEnabled)
            {
                buttonEnabled = enabled;
                OnSetButtonStateEnable(new SetButtonStateEventArgs(enabled));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PIDMonitorEditor));
            this.textBox = new System.Windows.Forms.TextBox();
            this.labelPidDescription = new System.Windows.Forms.Label();
            this.keypad = new WelmeBex.OBD2.Applications.Keypad();
            this.SuspendLayout();
            // 
            // textBox
            // 
            resources.ApplyResources(this.textBox, "textBox");
            this.textBox.Name = "textBox";
            // 
            // labelPidDescription
            // 
            resources.ApplyResources(this.labelPidDescription, "labelPidDescription");
            this.labelPidDescription.Name = "labelPidDescription";
            // 
            // keypad
            // 
            resources.ApplyResources(this.keypad, "keypad");
            this.keypad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.keypad.Name = "keypad";
            this.keypad.NumericKeyPressed += new EventHandler<KeypadEventArgs>(keypad_NumericKeyPressed);
            // 
            // PIDMonitorEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelPidDescription);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.keypad);
            this.Name = "PIDMonitorEditor";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
