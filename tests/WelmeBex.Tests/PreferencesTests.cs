using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using App.Options;
using Xunit;

namespace WelmeBex.Tests
{
    /// <summary>
    /// The main window's preferences file: what the window, the update check, the log export and
    /// the start-up prompts set is read back the next start, and a file that can't be read gives
    /// the defaults.
    /// </summary>
    public class PreferencesTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public PreferencesTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private string PreferencesFile => Path.Combine(folder, "preferences");

        private string DefaultsFile => Path.Combine(folder, "defaults");

        [Fact]
        public void PreferencesSavedAreReadBackOnTheNextStart()
        {
            PollingModel saved = new PollingModel(PreferencesFile, DefaultsFile);
            DateTime checkedAt = new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc);
            saved.EngineSettings.CheckUpdates = false;
            saved.EngineSettings.LastSync = checkedAt;
            saved.SensorSettings.Title = "Logs";
            saved.SensorSettings.WindowSize = new Size(800, 600);
            saved.SensorSettings.Location = new Point(20, 30);
            saved.SensorSettings.WindowState = FormWindowState.Maximized;
            saved.SensorSettings.ShowOnStart = true;
            saved.VehicleSettings.Enabled = true;
            saved.VehicleSettings.Mode = ExportFormat.Csv;
            saved.VehicleSettings.Host = folder;
            saved.DisplaySettings.DisclaimerVersion = 1;
            saved.DisplaySettings.AcceptedDisclaimerVersion = "2.1";
            saved.DisplaySettings.UsageAsked = true;
            saved.DisplaySettings.UsageConsent = true;
            saved.Save();

            PollingModel loaded = new PollingModel(PreferencesFile, DefaultsFile);
            Assert.False(loaded.EngineSettings.CheckUpdates);
            Assert.Equal(checkedAt, loaded.EngineSettings.LastSync.ToUniversalTime());
            Assert.Equal("Logs", loaded.SensorSettings.Title);
            Assert.Equal(new Size(800, 600), loaded.SensorSettings.WindowSize);
            Assert.Equal(new Point(20, 30), loaded.SensorSettings.Location);
            Assert.Equal(FormWindowState.Maximized, loaded.SensorSettings.WindowState);
            Assert.True(loaded.VehicleSettings.Enabled);
            Assert.Equal(ExportFormat.Csv, loaded.VehicleSettings.Mode);
            Assert.Equal(folder, loaded.VehicleSettings.Host);
            Assert.Equal(1, loaded.DisplaySettings.DisclaimerVersion);
            Assert.Equal("2.1", loaded.DisplaySettings.AcceptedDisclaimerVersion);
            Assert.True(loaded.DisplaySettings.UsageAsked);
            Assert.True(loaded.DisplaySettings.UsageConsent);
        }

        [Fact]
        public void AFileThatCantBeReadGivesTheDefaults()
        {
            File.WriteAllText(PreferencesFile, "<not-xml");
            PollingModel loaded = new PollingModel(PreferencesFile, DefaultsFile);
            Assert.True(loaded.EngineSettings.CheckUpdates);
            Assert.Equal(0, loaded.DisplaySettings.DisclaimerVersion);
            Assert.False(loaded.DisplaySettings.UsageAsked);
            Assert.NotNull(loaded.Defaults);
        }
    }
}
