using System.Windows.Forms;
using WelmeBex.Resources.General;

namespace App.Options
{
	/// <summary>
	/// Shows the licence agreement.
	/// </summary>
	public class LicenseAgreementControl : UserControl
	{
		public LicenseAgreementControl()
		{
			Width = 500;
			Height = 400;
			Text = Strings.LicenseAgreementText;
			Controls.Add(new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true, Text = Strings.LicenseAgreementText });
		}
	}
}
