using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using App.Options;
using Client;
using Licensing;
using Standard.Licensing;
using WelmeBex.Resources.General;

namespace App.Activation
{
    /// <summary>
    /// Activates the program online: the activation code and the customer go to the licence
    /// service, and the licence it sends back is installed. The service's refusal is shown.
    /// </summary>
    internal class ActivationForm : Form
    {
        private readonly TextBox codeBox = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox nameBox = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox companyBox = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox emailBox = new TextBox { Dock = DockStyle.Fill };
        private readonly Button activateButton = new Button { Text = Strings.ActivateText, AutoSize = true };
        private readonly Button cancelButton = new Button { Text = Strings.CancelText, AutoSize = true, DialogResult = DialogResult.Cancel };

        private ActivationForm()
        {
            Text = Strings.ActivateText;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            Width = 420;
            Height = 220;
            TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 5, Padding = new Padding(8) };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            AddRow(layout, 0, Strings.ActivationCodeText, codeBox);
            AddRow(layout, 1, Strings.NameText, nameBox);
            AddRow(layout, 2, Strings.CompanyText, companyBox);
            AddRow(layout, 3, Strings.EmailText, emailBox);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(activateButton);
            layout.Controls.Add(buttons, 0, 4);
            layout.SetColumnSpan(buttons, 2);
            Controls.Add(layout);
            AcceptButton = activateButton;
            CancelButton = cancelButton;
            activateButton.Click += OnActivateClick;
            Customer customer = SyncClient.IsValid.LoadRecord();
            if (customer != null)
            {
                nameBox.Text = customer.Name;
                companyBox.Text = customer.Company;
                emailBox.Text = customer.Email;
            }
        }

        internal static void ShowActivationDialog(IWin32Window owner)
        {
            using (ActivationForm form = new ActivationForm())
                form.ShowDialog(owner);
        }

        private static void AddRow(TableLayoutPanel layout, int row, string caption, Control box)
        {
            layout.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            layout.Controls.Add(box, 1, row);
        }

        private async void OnActivateClick(object sender, EventArgs e)
        {
            activateButton.Enabled = false;
            activateButton.Text = Strings.ActivatingText;
            try
            {
                Customer customer = new Customer { Name = nameBox.Text.Trim(), Company = companyBox.Text.Trim(), Email = emailBox.Text.Trim() };
                await SyncClient.IsValid.FetchRecordAsync(codeBox.Text.Trim(), customer);
                MessageBox.Show(this, Strings.ActivationSuccessfulText, Strings.ActivateText, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, UpdateClient.DescribeError(ex, out _), Strings.LicenseActivationFailedMessage, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                activateButton.Text = Strings.ActivateText;
                activateButton.Enabled = true;
            }
        }
    }

    /// <summary>
    /// A progress bar with a line of text above it, for downloads shown in a dialog.
    /// </summary>
    internal class ProgressPanel : UserControl
    {
        private readonly Label messageLabel = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 32 };
        private readonly ProgressBar progressBar = new ProgressBar { Dock = DockStyle.Top };

        internal ProgressPanel()
        {
            Width = 360;
            Height = 70;
            Controls.Add(progressBar);
            Controls.Add(messageLabel);
        }

        internal string TitleText
        {
            get
            {
                return Text;
            }
            set
            {
                Text = value;
            }
        }

        internal void SetMinimum(int value) => progressBar.Minimum = value;

        internal int GetMinimum() => progressBar.Minimum;

        internal void SetMaximum(int value) => progressBar.Maximum = value;

        internal int GetMaximum() => progressBar.Maximum;

        internal void SetValue(int value) => progressBar.Value = value;

        internal int GetValue() => progressBar.Value;

        internal void SetMessage(string message) => messageLabel.Text = message;
    }
}
