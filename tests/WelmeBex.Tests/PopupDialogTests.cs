using System;
using System.IO;
using System.Windows.Forms;
using WelmeBex.Controls;
using WelmeBex.Interfaces;
using WelmeBex.Plugin;
using Xunit;

namespace WelmeBex.Tests
{
    /// <summary>
    /// The warning shown before functions that affect the vehicle, in the program's dialog host,
    /// and the settings file of a plugin.
    /// </summary>
    [Collection("WinForms")]
    public class PopupDialogTests
    {
        [Fact]
        public void WarningDialogAgreesWithYesAndReportsTheDontShowAgainChoice()
        {
            using (PopupDialogForm dialog = new PopupDialogForm(false))
            using (DisclaimerDisplay warning = new DisclaimerDisplay())
            {
                warning.WarningMessage = "Engine running";
                warning.ShowDisplayNextTimeCheckBox = true;
                dialog.SetUserControl(warning);
                dialog.Show();
                Assert.Equal(warning.TitleText, dialog.Text);
                Assert.True(dialog.ShowIcon);
                // The text, the check box and the button each have a place of their own.
                Control text = warning.Controls.Find("warningTextBox", true)[0];
                Assert.False(text.Bounds.IntersectsWith(warning.Controls.Find("doNotShowAgaincheckBox", true)[0].Bounds) || text.Bounds.IntersectsWith(warning.Controls.Find("okButton", true)[0].Bounds));

                ((CheckBox)warning.Controls.Find("doNotShowAgaincheckBox", true)[0]).Checked = true;
                ((Button)warning.Controls.Find("okButton", true)[0]).PerformClick();

                Assert.Equal(DialogResult.Yes, dialog.DialogResult);
                Assert.False(warning.DisplayNextTime);
            }
        }

        [Fact]
        public void PluginSettingsAreSavedInThePluginsOwnFolderAndLoadedBack()
        {
            string folder = Path.Combine(Path.GetTempPath(), "wbx-plugin-" + Guid.NewGuid().ToString("N"));
            string file = PluginSettings.CreateSettingsFileName(new PluginFolders(folder), "Logger");
            Assert.Equal(Path.Combine(folder, "Logger", "PluginSettings.xml"), file);
            Assert.True(PluginSettings.Load(file).IsEnabled);

            new PluginSettings { IsEnabled = false }.Save(file);

            Assert.False(PluginSettings.Load(file).IsEnabled);
        }

        private class PluginFolders : IPluginContext
        {
            public PluginFolders(string applicationDataDirectory) { ApplicationDataDirectory = applicationDataDirectory; }
            public IErrorDisplay ErrorDisplay => null;
            public IColorTheme ColorTheme => null;
            public IWindowManager WindowManager => null;
            public string MyDocumentsPath => null;
            public string ApplicationDataDirectory { get; }
            public IPreferences IPreferences => null;
        }
    }
}
