using System;
using System.Diagnostics;
using System.Windows.Forms;
using WelmeBex.Resources.General;

namespace App.Options
{
	/// <summary>
	/// Tells the user that the adapter needs an update, with the details and a help link, and lets
	/// the user reconnect (Choice Third) or disconnect (Choice First). Closing it any other way
	/// leaves Choice at First.
	/// </summary>
	public class UpdateRequiredControl : UserControl
	{
		private readonly string helpLink;

		public UpdateRequiredControl(StateFlag severity, string message, string details, string helpLink)
		{
			this.helpLink = helpLink;
			Choice = ChannelKind.First;
			Width = 420;
			Height = 200;
			TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4 };
			layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			Label messageLabel = new Label { Text = message, AutoSize = true, MaximumSize = new System.Drawing.Size(400, 0), Font = severity == StateFlag.Second ? new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold) : Font };
			TextBox detailsBox = new TextBox { Text = details, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
			LinkLabel link = new LinkLabel { Text = helpLink, AutoSize = true, Visible = !string.IsNullOrEmpty(helpLink) };
			link.LinkClicked += OnHelpLinkClicked;
			Button reconnect = new Button { Text = Strings.ConnectText, AutoSize = true };
			Button disconnect = new Button { Text = Strings.DisconnectText, AutoSize = true };
			reconnect.Click += (sender, e) => Close(ChannelKind.Third);
			disconnect.Click += (sender, e) => Close(ChannelKind.First);
			layout.Controls.Add(messageLabel, 0, 0);
			layout.SetColumnSpan(messageLabel, 2);
			layout.Controls.Add(detailsBox, 0, 1);
			layout.SetColumnSpan(detailsBox, 2);
			layout.Controls.Add(link, 0, 2);
			layout.SetColumnSpan(link, 2);
			layout.Controls.Add(reconnect, 0, 3);
			layout.Controls.Add(disconnect, 1, 3);
			Controls.Add(layout);
		}

		public ChannelKind Choice { get; private set; }

		private void Close(ChannelKind choice)
		{
			Choice = choice;
			WelmeBex.PopupDialogForm.CloseDialog(this);
		}

		private void OnHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start(new ProcessStartInfo(helpLink));
		}
	}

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
