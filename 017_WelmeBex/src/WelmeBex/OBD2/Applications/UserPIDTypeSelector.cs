/*
 * Asks which kind of user-defined PID to create: an advanced PID read with its own request, or a
 * combination of other PIDs and constants.
 */
using System.Windows.Forms;
using WelmeBex.Resources;

namespace WelmeBex.OBD2.Applications
{
	public class UserPIDTypeSelector : UserControl, IHasDisplayOptions
	{
		private FlowLayoutPanel flowLayoutPanel;
		private RadioButton advancedRadioButton;
		private RadioButton combinationRadioButton;

		public UserPIDTypeSelector()
		{
			flowLayoutPanel = new FlowLayoutPanel();
			advancedRadioButton = new RadioButton();
			combinationRadioButton = new RadioButton();
			flowLayoutPanel.FlowDirection = FlowDirection.TopDown;
			flowLayoutPanel.Dock = DockStyle.Fill;
			advancedRadioButton.AutoSize = true;
			advancedRadioButton.Checked = true;
			advancedRadioButton.Text = UserPidType.AdvancedUserPid.GetDescription();
			combinationRadioButton.AutoSize = true;
			combinationRadioButton.Text = UserPidType.CombinationPid.GetDescription();
			flowLayoutPanel.Controls.Add(advancedRadioButton);
			flowLayoutPanel.Controls.Add(combinationRadioButton);
			Controls.Add(flowLayoutPanel);
			Name = "UserPIDTypeSelector";
		}

		public UserPidType UserPidType
		{
			get { return combinationRadioButton.Checked ? UserPidType.CombinationPid : UserPidType.AdvancedUserPid; }
		}

		public string TitleText
		{
			get { return Properties.Resources.SelectPIDTypeCaption; }
		}

		public System.Drawing.Icon Icon
		{
			get { return null; }
		}
	}
}
