/*
 * Dialog form that shows one caller-supplied control in a flow panel, followed by OK and/or Cancel
 * buttons according to the DialogButtons mode given to the constructor. The buttons are laid out
 * only when SetUserControl runs, so it must be called before the form is shown. On closing, a
 * hosted control that implements IValidateClose can veto the close, and CloseDialog lets code
 * inside a hosted control close whichever form contains it.
 */
namespace WelmeBex
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using WelmeBex.Controls;

    public class PopupDialogForm : Form
    {
        private DialogButtons dialogButtons_ = DialogButtons.OKCancel;
        private Control userControl;

        public PopupDialogForm() : this(DialogButtons.OKCancel)
        {
        }

        public PopupDialogForm(bool displayOKCancelButtons) : this(displayOKCancelButtons ? DialogButtons.OKCancel : DialogButtons.None)
        {
        }

        /// <summary>
        /// InitializeComponent already places both buttons in the panel; the mode stored here takes
        /// effect only when SetUserControl rebuilds the panel.
        /// </summary>
        public PopupDialogForm(DialogButtons dialogButtons)
        {
            this.InitializeComponent();
            dialogButtons_ = dialogButtons;
        }

        public void SetUserControl(Control control)
        {
            this.userControl = control;
            Width = control.Width;
            // Outer size is the control width by the control height plus one button row; e.g. a
            // 300x200 control with a 23-pixel button gives a 300x223 form.
            Height = this.buttonOK.Height + control.Height;
            this.flowLayoutPanel.Dock = DockStyle.Fill;
            // Clearing also removes the designer-placed buttons, so only the buttons chosen below
            // remain.
            this.flowLayoutPanel.Controls.Clear();
            this.flowLayoutPanel.Controls.Add(control);

            // Buttons the control provides (e.g. a reset button) come before Cancel and OK.
            IProvideButtons buttonProvider = control as IProvideButtons;
            Button[] providedButtons = buttonProvider != null ? buttonProvider.GetButtons() : null;
            if (providedButtons != null)
                this.flowLayoutPanel.Controls.AddRange(providedButtons);

            switch (dialogButtons_)
            {
                case DialogButtons.None:
                default:
                    break;

                case DialogButtons.OK:
                    this.flowLayoutPanel.Controls.Add(this.buttonOK);
                    this.flowLayoutPanel.SetFlowBreak(this.buttonOK, true);
                    break;

                case DialogButtons.Cancel:
                    this.flowLayoutPanel.Controls.Add(this.buttonCancel);
                    this.flowLayoutPanel.SetFlowBreak(this.buttonCancel, true);
                    break;

                case DialogButtons.OKCancel:
                    // Cancel is added before OK, so it comes first in the flow; the flow break
                    // after OK makes anything added later start a new row.
                    this.flowLayoutPanel.Controls.Add(this.buttonCancel);
                    this.flowLayoutPanel.Controls.Add(this.buttonOK);
                    this.flowLayoutPanel.SetFlowBreak(this.buttonOK, true);
                    break;
            }

            IPopupDialogControl popupDialogControl = control as IPopupDialogControl;
            if (popupDialogControl != null)
            {
                // A control implementing IPopupDialogControl gets its height added to the form a
                // second time.
                Height += control.Height;
            }

            this.Text = control.Text;

            // A control with display options gives the title and icon; one that enables the
            // button decides, now and on each change, whether OK can be pressed.
            IHasDisplayOptions displayOptions = control as IHasDisplayOptions;
            if (displayOptions != null)
            {
                SetTitleText(displayOptions.TitleText);
                SetIcon(displayOptions.Icon);
            }

            IEnablesButton enablesButton = control as IEnablesButton;
            if (enablesButton != null)
            {
                this.buttonOK.Enabled = enablesButton.ButtonEnabled;
                enablesButton.SetButtonState += buttonOK_SetButtonState;
            }

            this.flowLayoutPanel.Enabled = true;
        }

        public void SetIcon(Icon icon)
        {
            this.Icon = icon;
            this.ShowIcon = this.Icon != null;
        }

        public void SetTitleText(string text)
        {
            this.Text = text;
        }

        public void RemoveUserControl()
        {
            // This also removes the buttons; a later SetUserControl call adds them back.
            this.flowLayoutPanel.Controls.Clear();
        }

        public static void CloseDialog(Control control)
        {
            // Closing the found form goes through OnClosing, so the hosted control's close checks
            // still apply.
            Form owner = FindOwningForm(control);

            if (owner != null)
            {
                owner.Close();
            }
        }

        public static Form FindOwningForm(Control control)
        {
            // Walks up the Parent chain until a Form is found; a control that is itself a Form is
            // returned as is, and null comes back if the chain ends without one.
            if (control is Form)
            {
                return (Form)control;
            }
            else if (control.Parent != null)
            {
                return FindOwningForm(control.Parent);
            }

            return null;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            if (this.userControl is IValidateClose)
            {
                // A Cancel result asks ValidateCloseOnCancel and every other result asks
                // ValidateCloseOnOK; a false answer sets e.Cancel and keeps the form open.
                if (this.DialogResult == DialogResult.Cancel)
                {
                    e.Cancel = !((IValidateClose)(this.userControl)).ValidateCloseOnCancel();
                }
                else
                {
                    e.Cancel = !((IValidateClose)(this.userControl)).ValidateCloseOnOK();
                }
            }

            base.OnClosing(e);
        }

        private void buttonOK_SetButtonState(Object sender, SetButtonStateEventArgs e)
        {
            // Copies the flag from the event data onto the OK button's Enabled state.
            this.buttonOK.Enabled = e.ButtonEnabled;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PopupDialogForm));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.flowLayoutPanel.SetFlowBreak(this.buttonOK, true);
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Controls.Add(this.buttonCancel);
            this.flowLayoutPanel.Controls.Add(this.buttonOK);
            resources.ApplyResources(this.flowLayoutPanel, "flowLayoutPanel");
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            // 
            // $this
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.flowLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PopupDialogForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.flowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private IContainer components;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
    }
}
