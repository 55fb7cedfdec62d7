/*
 * Displays a warning disclaimer with a picture, a "do not display again" checkbox and an OK
 * button. The constructor builds the control, fills the texts from the shared string resources and
 * then sets the picture; WarningTitle and WarningIcon supply the title and icon from resources.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelmeBex;
using WelmeBex.Resources;

namespace App.Text
{
	public partial class WarningDialogControl : UserControl, IHasDisplayOptions, IApplyResources
	{
		private IContainer components;
		private RichTextBox DisclaimerText;
		private PictureBox DisclaimerPictureBox;
		private CheckBox DoNotDisplayMessageObjectCheckBox;
		private Button DisclaimerTextDialogOkButton;

		public WarningDialogControl()
		{
			InitializeComponent();
			ApplyResourceStrings();
			DisclaimerPictureBox.Image = WelmeBex.Interfaces.Properties.Resources.Warning32x32;
		}

		public void ApplyResourceStrings()
		{
			DisclaimerText.Text = General.Strings.DisclaimerText;
			DoNotDisplayMessageObjectCheckBox.Text = General.Strings.DoNotDisplayMessageAgainText;
			DisclaimerTextDialogOkButton.Text = General.Strings.OKText;
		}

		public string WarningTitle
		{
			get
			{
				return General.Strings.WarningText;
			}
		}

		public Icon WarningIcon
		{
			get
			{
				return WelmeBex.Interfaces.Properties.Resources.Warning;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The designer container can be null, so it is only disposed when present; the base
			// disposal runs in every case.
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
