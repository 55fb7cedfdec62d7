using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;
using App.Options;
using WelmeBex.OBD2;
using WelmeBex.OBD2.Applications;
using WelmeBex.OBD2.Applications.Logs;
using Xunit;
using ResourcesCustomDashboard = WelmeBex.OBD2.Applications.Properties.ResourcesCustomDashboard;
using ScreenResources = WelmeBex.OBD2.Applications.Properties.Resources;

namespace WelmeBex.Tests.Applications
{
    /// <summary>
    /// The screens' settings files (preferences, trip graph settings), the data map colour rules
    /// and the screens' embedded resources.
    /// </summary>
    public class ApplicationsSettingsTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public ApplicationsSettingsTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void PreferencesSavedAreReadBack()
        {
            string file = Path.Combine(folder, "preferences.xml");
            Preferences saved = new Preferences(file);
            saved.General.UnitSystem = UnitSystem.Metric;
            saved.General.ColorMode = ThemeMode.Night;
            saved.General.ConnectOnStartup = true;
            saved.General.ShowDeviceTrafficWhenPageActive = false;
            saved.General.DashboardSettings.CustomDashboardFilePath = Path.Combine(folder, "my.dash");
            saved.Logs.RecordData = true;
            saved.Logs.DataRecordingType = ExportFormat.Csv;
            saved.Logs.CsvLogFileDirectory = folder;
            saved.Save(file);

            Preferences loaded = new Preferences(file);
            Assert.Equal(UnitSystem.Metric, loaded.General.UnitSystem);
            Assert.Equal(ThemeMode.Night, loaded.General.ColorMode);
            Assert.True(loaded.General.ConnectOnStartup);
            Assert.False(loaded.General.ShowDeviceTrafficWhenPageActive);
            Assert.Equal(Path.Combine(folder, "my.dash"), loaded.General.DashboardSettings.CustomDashboardFilePath);
            Assert.True(loaded.Logs.RecordData);
            Assert.Equal(ExportFormat.Csv, loaded.Logs.DataRecordingType);
            Assert.Equal(folder, loaded.Logs.CsvLogFileDirectory);
        }

        [Fact]
        public void AnUnreadablePreferencesFileGivesTheDefaults()
        {
            string file = Path.Combine(folder, "broken.xml");
            File.WriteAllText(file, "<not xml");
            Preferences loaded = new Preferences(file);
            Assert.Equal(UnitSystem.English, loaded.General.UnitSystem);
            Assert.False(loaded.Logs.RecordData);
        }

        [Fact]
        public void TripGraphSettingsSavedAreReadBack()
        {
            string file = Path.Combine(folder, TripGraphSettings.FileName);
            TripGraphSettings saved = new TripGraphSettings();
            saved.GraphColor = Color.FromArgb(255, 10, 20, 30);
            saved.BackgroundColor = Color.FromArgb(255, 200, 210, 220);
            saved.Save(file);

            TripGraphSettings loaded = TripGraphSettings.Load(file);
            Assert.Equal(saved.GraphColor.ToArgb(), loaded.GraphColor.ToArgb());
            Assert.Equal(saved.BackgroundColor.ToArgb(), loaded.BackgroundColor.ToArgb());
        }

        [Fact]
        public void DataMapColoursFollowTheBreakPoints()
        {
            ColorMap map = new ColorMap(new double[] { 0, 10, 50 }, new Color[] { Color.Green, Color.Yellow, Color.Red });
            Assert.Equal(Color.Green, map.GetColor(-5));
            Assert.Equal(Color.Yellow, map.GetColor(5));
            Assert.Equal(Color.Yellow, map.GetColor(10));
            Assert.Equal(Color.Red, map.GetColor(51));

            ColorMap standard = ColorMap.Default;
            Assert.Equal(standard.BreakPoints.Length, standard.Colors.Length);
            for (int i = 1; i < standard.BreakPoints.Length; i++)
            {
                Assert.True(standard.BreakPoints[i] > standard.BreakPoints[i - 1]);
            }
        }

        [Fact]
        public void DataMapBreakPointsMustRise()
        {
            Assert.Throws<ArgumentException>(() => new ColorMap(new double[] { 0, 10, 10 }, new Color[] { Color.Green, Color.Yellow, Color.Red }));
            Assert.Throws<ArgumentException>(() => new ColorMap(new double[] { 0, 10 }, new Color[] { Color.Green, Color.Yellow, Color.Red }));

            ColorMap map = new ColorMap(new double[] { 0, 10, 50 }, new Color[] { Color.Green, Color.Yellow, Color.Red });
            Assert.Throws<ArgumentException>(() => map.SetValue(1, 50.0));
            map.SetValue(1, 30.0);
            Assert.Equal(30.0, map.BreakPoints[1]);
        }

        [Fact]
        public void ScreenResourcesAreEmbedded()
        {
            // Strings without text anywhere take their key; images are placeholders of a size.
            Assert.Equal("ErrorCaption", ScreenResources.ErrorCaption);
            Assert.NotNull(ScreenResources.Save32x32);
            Assert.Equal(32, ScreenResources.Save32x32.Width);
            Assert.NotNull(ScreenResources.DashboardEditor);

            // Each control's own resources are found under its type's name.
            ResourceManager controlResources = new ComponentResourceManager(typeof(ImageSetup));
            Assert.NotNull(controlResources.GetResourceSet(CultureInfo.InvariantCulture, true, false));

            // The dashboard property grid names come from the custom dashboard resources.
            Assert.False(string.IsNullOrEmpty(ResourcesCustomDashboard.ResourceManager.GetString("Category_Layout")));
            Assert.Equal(ResourcesCustomDashboard.ResourceManager.GetString("DisplayName_Size"), new LocalizedDisplayNameAttribute("DisplayName_Size").DisplayName);
        }
    }
}
