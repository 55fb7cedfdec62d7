/*
 * Asks where user-defined PIDs are imported from: the predefined PIDs that come with the program,
 * or a PID file the user picks afterwards.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using WelmeBex.Interfaces;

namespace WelmeBex.OBD2.Applications
{
	public enum ImportOptions
	{
		ImportPredefined,
		ImportFile
	}

	public class UserDefinedPIDImporter : UserControl, IHasDisplayOptions
	{
		private FlowLayoutPanel flowLayoutPanel;
		private RadioButton predefinedRadioButton;
		private RadioButton fileRadioButton;

		public UserDefinedPIDImporter()
		{
			flowLayoutPanel = new FlowLayoutPanel();
			predefinedRadioButton = new RadioButton();
			fileRadioButton = new RadioButton();
			flowLayoutPanel.FlowDirection = FlowDirection.TopDown;
			flowLayoutPanel.Dock = DockStyle.Fill;
			predefinedRadioButton.AutoSize = true;
			predefinedRadioButton.Text = ImportOptions.ImportPredefined.ToString();
			fileRadioButton.AutoSize = true;
			fileRadioButton.Checked = true;
			fileRadioButton.Text = ImportOptions.ImportFile.ToString();
			flowLayoutPanel.Controls.Add(predefinedRadioButton);
			flowLayoutPanel.Controls.Add(fileRadioButton);
			Controls.Add(flowLayoutPanel);
			Name = "UserDefinedPIDImporter";
		}

		/// <summary>
		/// The program ships no predefined PIDs, so that choice is offered only when there are
		/// some to import.
		/// </summary>
		public void Initialize(IContext context)
		{
			predefinedRadioButton.Enabled = PidsToImport.Count > 0;
		}

		public ImportOptions ImportOption
		{
			get { return predefinedRadioButton.Checked ? ImportOptions.ImportPredefined : ImportOptions.ImportFile; }
		}

		/// <summary>
		/// The predefined PIDs.
		/// </summary>
		public List<AdvancedUserPID> PidsToImport
		{
			get { return new List<AdvancedUserPID>(); }
		}

		public string TitleText
		{
			get { return Properties.Resources.UserPIDImporterCaption; }
		}

		public System.Drawing.Icon Icon
		{
			get { return null; }
		}
	}
}
