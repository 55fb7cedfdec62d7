/*
 * The details panel of the trouble codes page: the selected code, its status and type, and its
 * description.
 */
using System;
using System.Windows.Forms;
using WelmeBex.Resources;

namespace WelmeBex.OBD2.Applications
{
	public class TroubleCodeInformation : UserControl
	{
		private TextBox informationTextBox;

		public TroubleCodeInformation()
		{
			informationTextBox = new TextBox();
			informationTextBox.Dock = DockStyle.Fill;
			informationTextBox.Multiline = true;
			informationTextBox.Name = "informationTextBox";
			informationTextBox.ReadOnly = true;
			informationTextBox.ScrollBars = ScrollBars.Vertical;
			Controls.Add(informationTextBox);
			Name = "TroubleCodeInformation";
		}

		/// <summary>
		/// Shows one code; TroubleCode.None, which has no code, shows just its status.
		/// </summary>
		public void SetTroubleCode(TroubleCode troubleCode)
		{
			informationTextBox.Lines = new string[] {
				troubleCode.Code,
				ResourceUtilities.GetDescription(troubleCode.Status),
				troubleCode.Description };
		}
	}
}
