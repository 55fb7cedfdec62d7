/*
 * Shows a read-only warning text beside a warning icon, with an OK button that closes the hosting
 * dialog with a Yes result (the user agrees, as its callers test) and a "don't show again" checkbox. The host sets the message and
 * checkbox visibility before showing the control, then reads DisplayNextTime after it closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelmeBex.Interfaces.Properties;

namespace WelmeBex.Controls
{
	public class DisclaimerDisplay : UserControl, IHasDisplayOptions
	{
		private IContainer components = null;
		private RichTextBox warningTextBox;
		private PictureBox iconPictureBox;
		private CheckBox doNotShowAgaincheckBox;
		private Button okButton;

		public DisclaimerDisplay()
		{
			InitializeComponent();
			iconPictureBox.Image = Interfaces.Properties.Resources.Warning32x32;
		}

		#region IHasDisplayOptions Members

		public string WarningMessage
		{
			get { return warningTextBox.Text; }
			set { warningTextBox.Text = value; }
		}
		public bool ShowDisplayNextTimeCheckBox
		{
			get { return doNotShowAgaincheckBox.Visible; }
			set { doNotShowAgaincheckBox.Visible = value; }
		}
		public bool DisplayNextTime
		{
			// True while the box is unchecked, so a hidden box that was never checked always
			// reports true.
			get { return doNotShowAgaincheckBox.Checked == false; }
		}
		public string TitleText
		{
			get { return Interfaces.Properties.Resources.WarningCaption; }
		}
		public Icon Icon
		{
			get { return Interfaces.Properties.Resources.Warning; }
		}

		#endregion

		protected override void Dispose(Boolean disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DisclaimerDisplay));
			warningTextBox = new RichTextBox();
			iconPictureBox = new PictureBox();
			doNotShowAgaincheckBox = new CheckBox();
			okButton = new Button();
			((ISupportInitialize)iconPictureBox).BeginInit();
			SuspendLayout();
			// 
			// warningTextBox
			// 
			resources.ApplyResources(warningTextBox, "warningTextBox");
			warningTextBox.BackColor = SystemColors.Control;
			warningTextBox.BorderStyle = BorderStyle.None;
			warningTextBox.Name = "warningTextBox";
			warningTextBox.ReadOnly = true;
			// 
			// iconPictureBox
			// 
			resources.ApplyResources(iconPictureBox, "iconPictureBox");
			iconPictureBox.Name = "iconPictureBox";
			iconPictureBox.TabStop = false;
			// 
			// doNotShowAgaincheckBox
			// 
			resources.ApplyResources(doNotShowAgaincheckBox, "doNotShowAgaincheckBox");
			doNotShowAgaincheckBox.Name = "doNotShowAgaincheckBox";
			doNotShowAgaincheckBox.UseVisualStyleBackColor = true;
			// 
			// okButton
			// 
			okButton.DialogResult = DialogResult.Yes;
			resources.ApplyResources(okButton, "okButton");
			okButton.Name = "okButton";
			okButton.UseVisualStyleBackColor = true;
			// 
			// DisclaimerDisplay
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(okButton);
			Controls.Add(doNotShowAgaincheckBox);
			Controls.Add(iconPictureBox);
			Controls.Add(warningTextBox);
			Name = "DisclaimerDisplay";
			((ISupportInitialize)iconPictureBox).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
