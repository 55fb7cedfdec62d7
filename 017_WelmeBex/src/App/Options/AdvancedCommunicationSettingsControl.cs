/*
 * Displays the host's communication preferences as a Windows Forms options page with general,
 * initialization and unsupported-command tabs, and writes the user's edits back. LoadSettings must
 * run before SaveSettings, because it stores the host that saving and the J1850 error path use.
 * While LoadSettings fills the controls it raises a loading flag, so the J1850 check box handler
 * shows no confirmation for values set from code. Saving refills the two command lists from the
 * text box lines, copies each check box, pushes the J1850 choice to the live scan tool too, and
 * maps the combo index back to a wait time.
 */
namespace App.Options
{
    using WelmeBex.OBD2;
    using WelmeBex;
    using WelmeBex.Resources;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public partial class AdvancedCommunicationSettingsControl : UserControl, IHasDisplayOptions, IApplyResources
    {
        /// <summary>
        /// Set only by LoadSettings; until then it is null, so SaveSettings or the handler's catch
        /// block would throw a NullReferenceException.
        /// </summary>
        private IHostContext host;
        /// <summary>
        /// True only while LoadSettings assigns control values, so CheckedChanged events raised by
        /// those assignments skip the warning prompt.
        /// </summary>
        private bool loading;
        private IContainer components;
        private TabControl tabControl;
        private TabPage initializationTabPage;
        private TabPage unsupportedCommandsTabPage;
        private TableLayoutPanel initializationLayoutPanel;
        private TextBox initializationTextBox;
        private Label initializationHelpLabel;
        private TableLayoutPanel unsupportedCommandsLayoutPanel;
        private CheckBox rememberUnsupportedCheckBox;
        private Label rememberUnsupportedHelpLabel;
        private TextBox unsupportedCommandsTextBox;
        private TabPage generalTabPage;
        private FlowLayoutPanel generalFlowLayoutPanel;
        private CheckBox freezeHeadersCheckBox;
        private GroupBox generalGroupBox;
        private Label freezeHeadersHelpLabel;
        private CheckBox disableMode09CheckBox;
        private CheckBox disableJ1850SafeModeCheckBox;
        private Label disableJ1850SafeModeHelpLabel;
        private CheckBox tryNonObd2ProtocolsCheckBox;
        private Label tryNonObd2ProtocolsHelpLabel;
        private TableLayoutPanel responseWaitTimeLayoutPanel;
        private Label responseWaitTimeLabel;
        private ComboBox responseWaitTimeComboBox;
        private Label responseWaitTimeHelpLabel;

        public AdvancedCommunicationSettingsControl()
        {
            // The controls must exist before ApplyResourceStrings sets their texts, so this call
            // has to come first.
            this.InitializeComponent();
            this.ApplyResourceStrings();
        }

        public void LoadSettings(IHostContext host)
        {
            this.host = host;
            this.loading = true;
            // Each stored command becomes one line of the text box, and SaveSettings turns each
            // line back into one entry.
            this.initializationTextBox.Lines = this.host.Preferences.Communications.CommunicationSettings.InterfaceInitializationCommands.ToArray<string>();
            this.unsupportedCommandsTextBox.Lines = this.host.Preferences.Communications.CommunicationSettings.CommandBlacklist.ToArray<string>();
            this.rememberUnsupportedCheckBox.Checked = this.host.Preferences.Communications.CommunicationSettings.AutomaticallyDisableUnsupportedRequests;
            this.freezeHeadersCheckBox.Checked = this.host.Preferences.Communications.CommunicationSettings.FreezeHeaders;
            this.disableMode09CheckBox.Checked = this.host.Preferences.Communications.CommunicationSettings.DisableMode09;
            this.disableJ1850SafeModeCheckBox.Checked = this.host.Preferences.Communications.CommunicationSettings.DisableJ1850SafeMode;
            this.tryNonObd2ProtocolsCheckBox.Checked = this.host.Preferences.Communications.CommunicationSettings.TryNonObd2Protocols;
            // The combo items are added in the same order as this array, so an item's index equals
            // its position here; both the selection below and SaveSettings depend on that match.
            ResponseWaitTime[] choices = EnumUtilities.EnumValues.GetValues<ResponseWaitTime>();
            this.responseWaitTimeComboBox.Items.AddRange(choices.Select<ResponseWaitTime, string>(choice => EnumResourceExtensions.GetDescription(choice)).ToArray<string>());
            // For example, if the stored wait time is the third value in choices, IndexOf gives 2
            // and that item is selected; a value not found gives -1, which leaves nothing
            // selected.
            this.responseWaitTimeComboBox.SelectedIndex = choices.ToList<ResponseWaitTime>().IndexOf(this.host.Preferences.Communications.CommunicationSettings.ResponseWaitTime);
            this.loading = false;
        }

        public void ApplyResourceStrings()
        {
            this.initializationTabPage.Text = WelmeBex.Resources.General.Strings.InterfaceInitializationText;
            this.rememberUnsupportedHelpLabel.Text = WelmeBex.Resources.General.Strings.RememberUnsupportedCommandsHelpText;
            this.rememberUnsupportedCheckBox.Text = WelmeBex.Resources.General.Strings.RememberUnsupportedCommandsText;
            this.unsupportedCommandsTabPage.Text = WelmeBex.Resources.General.Strings.UnsupportedCommandsText;
            this.generalTabPage.Text = WelmeBex.Resources.General.Strings.GeneralText;
            this.initializationHelpLabel.Text = WelmeBex.Resources.General.Strings.InterfaceInitializationHelpText;
            this.freezeHeadersCheckBox.Text = WelmeBex.Resources.General.Strings.FreezeHeadersText;
            this.freezeHeadersHelpLabel.Text = WelmeBex.Resources.General.Strings.FreezeHeadersDescriptionText;
            this.disableMode09CheckBox.Text = WelmeBex.Resources.General.Strings.DisableMode09Text;
            this.disableJ1850SafeModeCheckBox.Text = WelmeBex.Resources.General.Strings.DisableJ1850SafeModeText;
            this.disableJ1850SafeModeHelpLabel.Text = WelmeBex.Resources.General.Strings.DisableJ1850SafeModeHelpText;
            this.tryNonObd2ProtocolsCheckBox.Text = WelmeBex.Resources.General.Strings.TryNonOBD2ProtocolsCaption;
            this.tryNonObd2ProtocolsHelpLabel.Text = WelmeBex.Resources.General.Strings.TryNonOBD2ProtocolsDescriptionText;
            this.responseWaitTimeLabel.Text = WelmeBex.Resources.General.Strings.ECUResponseWaitTimeCaption;
            this.responseWaitTimeHelpLabel.Text = WelmeBex.Resources.General.Strings.ECUResponseWaitTimeDescriptionText;
        }

        public void SaveSettings()
        {
            // Clearing first makes the saved list match the text box exactly, so an empty text box
            // (an empty Lines array) leaves an empty list.
            this.host.Preferences.Communications.CommunicationSettings.InterfaceInitializationCommands.Clear();
            string[] lines = this.initializationTextBox.Lines;
            if ((lines != null) && (lines.Length > 0))
            {
                this.host.Preferences.Communications.CommunicationSettings.InterfaceInitializationCommands.AddRange(lines);
            }
            this.host.Preferences.Communications.CommunicationSettings.CommandBlacklist.Clear();
            lines = this.unsupportedCommandsTextBox.Lines;
            if ((lines != null) && (lines.Length > 0))
            {
                this.host.Preferences.Communications.CommunicationSettings.CommandBlacklist.AddRange(lines);
            }
            this.host.Preferences.Communications.CommunicationSettings.AutomaticallyDisableUnsupportedRequests = this.rememberUnsupportedCheckBox.Checked;
            this.host.Preferences.Communications.CommunicationSettings.FreezeHeaders = this.freezeHeadersCheckBox.Checked;
            this.host.Preferences.Communications.CommunicationSettings.DisableMode09 = this.disableMode09CheckBox.Checked;
            this.host.Preferences.Communications.CommunicationSettings.DisableJ1850SafeMode = this.disableJ1850SafeModeCheckBox.Checked;
            // Only this setting is also copied to the scan tool's own settings, so the change
            // reaches the running connection at once rather than only the stored preferences.
            this.host.ScanTool.CommunicationSettings.DisableJ1850SafeMode = this.host.Preferences.Communications.CommunicationSettings.DisableJ1850SafeMode;
            this.host.Preferences.Communications.CommunicationSettings.TryNonObd2Protocols = this.tryNonObd2ProtocolsCheckBox.Checked;
            // The stored wait time changes only when the selected index maps to a value; otherwise
            // the previous preference is kept.
            if (EnumUtilities.EnumValues.TryGetValue<ResponseWaitTime>(this.responseWaitTimeComboBox.SelectedIndex, out ResponseWaitTime choice))
            {
                this.host.Preferences.Communications.CommunicationSettings.ResponseWaitTime = choice;
            }
        }

        /// <summary>
        /// Warns before J1850 safe mode is turned off, and reverts the check box if the user
        /// declines.
        /// </summary>
        private void DisableJ1850SafeModeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The conditions short-circuit from left to right, so the dialog appears only when
                // the box has just become checked and the change did not come from LoadSettings.
                if (this.disableJ1850SafeModeCheckBox.Checked && (!this.loading && (MessageBox.Show(this, WelmeBex.Resources.General.Strings.DisableJ1850SafeModeYesNoWarningPrompt, WelmeBex.Resources.General.Strings.WarningText, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)))
                {
                    // Unchecking raises CheckedChanged again, but with Checked now false the
                    // condition fails, so no second prompt appears.
                    this.disableJ1850SafeModeCheckBox.Checked = false;
                }
            }
            catch (Exception exception)
            {
                // Errors from the dialog or the reset are shown through the host instead of
                // escaping the event handler.
                this.host.ErrorNotifier.DisplayError(exception);
            }
        }

        /// <summary>
        /// The page supplies no icon of its own.
        /// </summary>
        public Icon Icon =>
            null;

        /// <summary>
        /// The page title comes from the localized resources, like the control texts in
        /// ApplyResourceStrings.
        /// </summary>
        public string TitleText =>
            WelmeBex.Resources.General.Strings.AdvancedCommunicationSettingsCaption;
    }
}
