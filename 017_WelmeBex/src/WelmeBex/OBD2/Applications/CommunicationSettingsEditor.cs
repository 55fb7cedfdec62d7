/*
 * Loads the shared communication preferences into the editor's text boxes and check boxes, and
 * writes the edited values back into those same preferences. Initialize must run before
 * ApplySettings or DisplayError, because both read the context it stores. Each line of a text box
 * maps to one list entry, and applying replaces each list as a whole rather than merging into it.
 */
namespace WelmeBex.OBD2.Applications
{
    using System;
    using WelmeBex.Interfaces;

    /// <summary>
    /// Represents a control for viewing and editing advanced communication settings.
    /// </summary>
    public partial class CommunicationSettingsEditor : System.Windows.Forms.UserControl, IHasDisplayOptions
    {
        /// <summary>
        /// Set only by Initialize; until then it is null and every member that reads it would
        /// throw.
        /// </summary>
        private IContext context;

        /// <summary>
        /// Initializes a new instance of the <see cref="CommunicationSettingsEditor"/> class.
        /// </summary>
        public CommunicationSettingsEditor()
        {
            // The controls start empty and are filled from the preferences only when Initialize
            // runs.
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes this view with the specified <paramref name="context"/> object.
        /// </summary>
        /// <param name="context">
        /// An <see cref="IContext"/> instance representing the state and services of the host application.
        /// </param>
        public void Initialize(IContext context)
        {
            this.context = context;
            // Each stored command becomes one line, so a list of two commands shows as two lines.
            this.initializationText.Lines = this.context.Preferences.Communications.CommunicationSettings.InterfaceInitializationCommands.ToArray();
            this.blacklist.Lines = this.context.Preferences.Communications.CommunicationSettings.CommandBlacklist.ToArray();
            this.disableUnsupportedCommands.Checked = this.context.Preferences.Communications.CommunicationSettings.AutomaticallyDisableUnsupportedRequests;
            this.freezeHeaders.Checked = this.context.Preferences.Communications.CommunicationSettings.FreezeHeaders;
        }

        /// <summary>
        /// Applies the edits made by the user to this view's <see cref="IContext"/> object.
        /// </summary>
        public void ApplySettings()
        {
            // Clearing first makes the stored list match the box exactly; an empty box leaves the
            // list empty.
            this.context.Preferences.Communications.CommunicationSettings.InterfaceInitializationCommands.Clear();
            var lines = this.initializationText.Lines;
            if (lines != null && lines.Length > 0)
            {
                // Lines are added as typed, with no filtering, so blank lines become empty
                // entries.
                this.context.Preferences.Communications.CommunicationSettings.InterfaceInitializationCommands.AddRange(lines);
            }

            // Same clear-then-refill rule as the initialization commands.
            this.context.Preferences.Communications.CommunicationSettings.CommandBlacklist.Clear();
            lines = this.blacklist.Lines;
            if (lines != null && lines.Length > 0)
            {
                this.context.Preferences.Communications.CommunicationSettings.CommandBlacklist.AddRange(lines);
            }

            this.context.Preferences.Communications.CommunicationSettings.AutomaticallyDisableUnsupportedRequests = this.disableUnsupportedCommands.Checked;
            this.context.Preferences.Communications.CommunicationSettings.FreezeHeaders = this.freezeHeaders.Checked;
        }

        /// <summary>
        /// Sends the exception to the host's status display.
        /// </summary>
        private void DisplayError(Exception e)
        {
            this.context.StatusDisplay.DisplayError(e);
        }

        /// <summary>
        /// Gets an <see cref="Icon"/> to display for this object.
        /// </summary>
        public System.Drawing.Icon Icon
        {
            // No icon is supplied for this view.
            get { return null; }
        }

        /// <summary>
        /// Gets the caption text to display on the form containing this control.
        /// </summary>
        public string TitleText
        {
            get { return Properties.Resources.AdvancedCommunicationSettingsCaption; }
        }
    }
}
