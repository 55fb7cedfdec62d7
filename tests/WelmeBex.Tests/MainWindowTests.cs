using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using System.Windows.Forms;
using App.Options;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

namespace WelmeBex.Tests
{
    /// <summary>
    /// The main window's jobs, run in the program Program.Main starts: its pages, menus, status bar,
    /// the connection to the adapter stand-in, the Tools and Help menus, and at last File > Exit.
    /// The program has one main window a process (the connect workflow keeps the first window's
    /// services), so every test here uses the one RunningProgram starts, and File > Exit runs last.
    /// </summary>
    [Collection(ServerStandInsTests.Servers)]
    [TestCaseOrderer("WelmeBex.Tests.FileExitLast", "WelmeBex.Tests")]
    public class MainWindowTests : IClassFixture<RunningProgram>
    {
        private readonly RunningProgram program;
        private readonly ServerStandInsTests.Server server;

        public MainWindowTests(RunningProgram program, ServerStandInsTests.Server server)
        {
            this.program = program;
            this.server = server;
            // A test that failed may have left its dialog open.
            program.CloseDialogs();
        }

        [Fact]
        public void TheWindowStartsWithItsPagesMenusStatusBarPromptsAndSavedLayoutAndLanguage()
        {
            // The disclaimer and the usage question came up at start; both answers are kept.
            Assert.Contains(program.StartDialogs, d => d.Contains(typeof(WelmeBex.Controls.DisclaimerDisplay).Name));
            Assert.Contains(program.StartDialogs, d => d.Contains(WelmeBex.Resources.General.Strings.SendAnonymousUsageText));
            program.Run(form =>
            {
                Assert.Equal(6, program.StartLinks);
                Assert.Equal(5, program.StartPages);
                Assert.Equal(6, ((MenuStrip)RunningProgram.Field(form, "mnuMainMenu")).Items.Count);
                Assert.True(((Control)RunningProgram.Field(form, "sbLabelBar")).Visible);
                // The layout saved by the last run: size, place and page.
                Assert.Equal(RunningProgram.SavedSize, form.Size);
                Assert.Equal(RunningProgram.SavedLocation, form.Location);
                Assert.Same(RunningProgram.Field(form, "readinessPage"), program.StartPage);
                PollingModel preferences = (PollingModel)RunningProgram.Field(form, "preferences");
                Assert.Equal(1, preferences.DisplaySettings.DisclaimerVersion);
                Assert.True(preferences.DisplaySettings.UsageAsked);
                Assert.False(preferences.DisplaySettings.UsageConsent);
            });
            // The saved language, read on the window's thread as it runs (an invoke that carries
            // this thread's context brings its culture along).
            using (ExecutionContext.SuppressFlow())
            {
                Assert.Equal(RunningProgram.SavedCulture, program.Run(form => Thread.CurrentThread.CurrentCulture));
                Assert.Equal(RunningProgram.SavedCulture, program.Run(form => Thread.CurrentThread.CurrentUICulture));
            }
        }

        [Fact]
        public void PagesSwitchThroughTheNavBarAndTheWindowMenuAndTheViewsToggle()
        {
            program.Run(form =>
            {
                NavigationBar bar = (NavigationBar)RunningProgram.Field(form, "navLinkBar");
                foreach (string page in new[] { "Diagnostics", "Logs", "Settings" })
                {
                    string key = (string)typeof(MainForm).GetNestedType("PageNames", RunningProgram.Members).GetField(page).GetValue(null);
                    bar.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).First(c => key.Equals(c.Tag)).PerformClickOn();
                }
            });
            program.WaitFor(form => program.VisiblePage == RunningProgram.Field(form, "settingsPage"));
            string[] items = { "mnuDiagnostics", "mnuMonitors", "mnuDashboards", "mnuLogs", "mnuDesktop" };
            string[] pages = { "diagnosticsPage", "readinessPage", "dashboardsPage", "logsPage", "settingsPage" };
            for (int i = 0; i < items.Length; i++)
            {
                program.Run(form => ((ToolStripMenuItem)RunningProgram.Field(form, items[i])).PerformClick());
                program.WaitFor(form => program.VisiblePage == RunningProgram.Field(form, pages[i]) && ((ToolStripMenuItem)RunningProgram.Field(form, items[i])).Checked);
            }
            program.Run(form =>
            {
                Control statusBar = (Control)RunningProgram.Field(form, "sbLabelBar");
                TableLayoutPanel content = (TableLayoutPanel)RunningProgram.Field(form, "tlpMainContent");
                ((ToolStripMenuItem)RunningProgram.Field(form, "mnuStatusBar")).PerformClick();
                ((ToolStripMenuItem)RunningProgram.Field(form, "mnuListView")).PerformClick();
                Assert.False(statusBar.Visible);
                Assert.Equal(0f, content.ColumnStyles[0].Width);
                ((ToolStripMenuItem)RunningProgram.Field(form, "mnuStatusBar")).PerformClick();
                ((ToolStripMenuItem)RunningProgram.Field(form, "mnuListView")).PerformClick();
                Assert.True(statusBar.Visible);
                Assert.NotEqual(0f, content.ColumnStyles[0].Width);
            });
        }

        [Fact]
        public void ConnectShowsTheAdapterAndEcuInTheStatusBarKeepsTheEcuChosenAndDisconnectEndsIt()
        {
            using (AdapterStandIn adapter = new AdapterStandIn())
            {
                program.UseAdapter(adapter.Port);
                // Connection > Connect: the program is unlicensed, so the licence manager comes up
                // in place of the connection.
                Form licence = program.Open(form => ((ToolStripMenuItem)RunningProgram.Field(form, "mnuConnect")).PerformClick());
                Assert.IsType<App.Activation.LicenseInfoForm>(licence);
                program.Answer(licence, DialogResult.OK);
                Assert.False(program.Run(form => form.ScanTool().Connected));

                // Behind the licence check: the progress dialog, the adapter found, and the choice
                // of ECU when two answer.
                string chosen = program.ConnectBehindTheLicenceCheck(0);
                program.WaitFor(form => (WelmeBex.Interfaces.ConnectionStatus)RunningProgram.Field(form, "connectionState") == WelmeBex.Interfaces.ConnectionStatus.ConnectedToECU);
                object statusBar = program.Run(form => RunningProgram.Field(form, "statusBar"));
                program.WaitFor(form => program.Panel("statusPanel03").Visible && program.Panel("statusPanel03").Text.Length > 0
                    && program.Panel("statusPanel04").Visible && program.Panel("statusPanel04").Text.Length > 0);
                program.Run(form =>
                {
                    Assert.Equal(IndicatorState.Connected, ((StatusIndicator)RunningProgram.Field(statusBar, "interfaceIndicator")).State);
                    Assert.Equal(IndicatorState.Connected, ((StatusIndicator)RunningProgram.Field(statusBar, "ecuIndicator")).State);
                    Assert.True(((ToolStripMenuItem)RunningProgram.Field(form, "mnuDisconnect")).Enabled);
                    Assert.False(((ToolStripMenuItem)RunningProgram.Field(form, "mnuConnect")).Enabled);
                    Assert.Equal(chosen, form.Host().Preferences.Communications.ActiveECU);
                    Assert.Equal(chosen, form.ScanTool().ActiveECU);
                });
                // The Settings page's connection tab is locked while connected.
                Control tab = program.Run(form => RunningProgram.All((Control)RunningProgram.Field(form, "settingsPage")).OfType<WelmeBex.OBD2.Applications.ConnectionPage>().Single());
                program.WaitFor(form => !tab.Enabled);

                // Connection > Disconnect.
                program.Disconnect();
                program.WaitFor(form => ((StatusIndicator)RunningProgram.Field(statusBar, "interfaceIndicator")).State == IndicatorState.Off
                    && !program.Panel("statusPanel04").Visible && tab.Enabled);
                Assert.Equal(string.Empty, program.Run(form => program.Panel("statusPanel05").Text));
            }
        }

        [Fact]
        public void TheEcuChoiceShowsTheModulesFullNamesAndItsButtonsInsideTheDialog()
        {
            using (AdapterStandIn adapter = new AdapterStandIn())
            {
                program.UseAdapter(adapter.Port);
                Form choice = program.OpenTheEcuChoice();
                Button ok = program.Run(form =>
                {
                    Control modules = choice.Controls.Find("_ecuPanel", true).Single();
                    foreach (RadioButton name in RunningProgram.All(modules).OfType<RadioButton>())
                        Assert.True(TextRenderer.MeasureText(name.Text, name.Font).Width < name.Width && modules.ClientRectangle.Contains(modules.RectangleToClient(name.RectangleToScreen(name.ClientRectangle))), name.Text);
                    foreach (Control control in RunningProgram.All(choice).Where(c => c is ButtonBase && !modules.Contains(c)))
                    {
                        Rectangle place = RunningProgram.InDialog(choice, control);
                        Assert.True(choice.ClientRectangle.Contains(place) && !place.IntersectsWith(RunningProgram.InDialog(choice, modules)), control.Name + " " + place);
                    }
                    return (Button)choice.Controls.Find("_okButton", true).Single();
                });
                program.Run(form => ok.PerformClick());
                program.WaitFor(form => (WelmeBex.Interfaces.ConnectionStatus)RunningProgram.Field(form, "connectionState") == WelmeBex.Interfaces.ConnectionStatus.ConnectedToECU);
                program.Disconnect();
            }
        }

        [Fact]
        public void AConnectedDriveIsATripListedByDaysWeeksAndMonthsThatCanBeDeleted()
        {
            WelmeBex.Utilities.TripStatistics driven;
            using (AdapterStandIn adapter = new AdapterStandIn())
            {
                program.UseAdapter(adapter.Port);
                program.ConnectBehindTheLicenceCheck(0);
                // At an adapter's pace the trip has distance before the connection workflow ends.
                program.WaitFor(form => WelmeBex.Utilities.TripManager.ActiveTrip?.Distance > 0 && WelmeBex.Utilities.TripManager.ActiveTrip.FuelConsumed > 0);
                driven = WelmeBex.Utilities.TripManager.ActiveTrip;
                program.Disconnect();
            }

            // Logs > Trip statistics: the trip is listed, saved whole, in every time frame.
            Control viewer = program.Run(form =>
            {
                ((ToolStripMenuItem)RunningProgram.Field(form, "mnuLogs")).PerformClick();
                object page = RunningProgram.Field(form, "logsPage");
                ((TabControl)RunningProgram.Field(page, "tabLogsMain")).SelectedTab = (TabPage)RunningProgram.Field(page, "tpTripStatistics");
                return (Control)RunningProgram.Field(page, "tsv");
            });
            DataGridView grid = (DataGridView)RunningProgram.Field(viewer, "grid");
            Func<MainForm, DataGridViewRow> listed = form => grid.Rows.Cast<DataGridViewRow>()
                .FirstOrDefault(row => ((WelmeBex.Utilities.TripStatistics)((Infragistics.Win.UltraWinDataSource.UltraDataRow)row.DataBoundItem).Tag).StartTime == driven.StartTime);
            foreach (string frame in new[] { "weeksRadioButton", "monthsRadioButton", "daysRadioButton" })
            {
                program.Run(form => ((RadioButton)RunningProgram.Field(viewer, frame)).Checked = true);
                program.WaitFor(form => listed(form) != null);
            }
            WelmeBex.Utilities.TripStatistics trip = program.Run(form => (WelmeBex.Utilities.TripStatistics)((Infragistics.Win.UltraWinDataSource.UltraDataRow)listed(form).DataBoundItem).Tag);
            Assert.True(trip.Distance > 0 && trip.FuelConsumed > 0 && trip.Duration > TimeSpan.Zero && !trip.IsInProgress);
            Assert.Equal(trip.Duration.ToString(@"h\:mm\:ss"), program.Run(form => listed(form).Cells[3].Value));

            // Delete, once confirmed.
            program.Run(form => { grid.ClearSelection(); listed(form).Selected = true; });
            Form confirm = program.Open(form => RunningProgram.Call(viewer, "deleteButton_Click", viewer, EventArgs.Empty));
            program.Answer(confirm, DialogResult.Yes);
            program.WaitFor(form => listed(form) == null);
            Assert.False(trip.CanDelete);
            Assert.Equal(string.Empty, program.Run(form => program.Panel("statusPanel05").Text));
        }

        [Fact]
        public void TheConnectionTabChoosesTheInterfaceAndItsAutoDetectionFindsTheWifiAdapter()
        {
            using (AdapterStandIn adapter = new AdapterStandIn())
            {
                program.Run(form => ((ToolStripMenuItem)RunningProgram.Field(form, "mnuDesktop")).PerformClick());
                program.WaitFor(form => program.VisiblePage == RunningProgram.Field(form, "settingsPage"));
                Control tab = program.Run(form => RunningProgram.All((Control)RunningProgram.Field(form, "settingsPage")).OfType<WelmeBex.OBD2.Applications.ConnectionPage>().Single());
                program.Run(form =>
                {
                    // Settings > Connection: the serial port, then the Wi-Fi adapter's address and port.
                    RunningProgram.All(tab).OfType<RadioButton>().Single(button => Adapters.ConnectionType.SerialPort.Equals(button.Tag)).PerformClick();
                    Assert.Equal(Adapters.ConnectionType.SerialPort, form.Host().Preferences.Communications.InterfaceCommunicationType);
                    TextBox lastOctet = RunningProgram.All((Control)RunningProgram.Field(tab, "_addressControl")).OfType<TextBox>().Last();
                    lastOctet.Text = "2";
                    Assert.Equal("127.0.0.2", form.Host().Preferences.Communications.WifiSettings.IPAddress.ToString());
                    lastOctet.Text = "1";
                    ((NumericUpDown)RunningProgram.Field(tab, "_portUpDown")).Value = adapter.Port;
                });
                // Auto-detection finds the adapter at that address; on OK it is the interface.
                Form detection = program.Open(form => ((Button)RunningProgram.Field(tab, "_autoDetectButton")).PerformClick());
                program.WaitFor(form => RunningProgram.All(detection).OfType<WelmeBex.OBD2.Applications.DeviceAutoDetection>().Single().ConnectionSettings != null);
                program.Run(form =>
                {
                    // Its buttons stand apart inside the dialog, their texts whole.
                    List<Button> buttons = RunningProgram.All(detection).OfType<Button>().ToList();
                    foreach (Button button in buttons)
                    {
                        Rectangle place = RunningProgram.InDialog(detection, button);
                        Assert.True(detection.ClientRectangle.Contains(place) && TextRenderer.MeasureText(button.Text, button.Font).Width < button.Width
                            && buttons.All(other => other == button || !place.IntersectsWith(RunningProgram.InDialog(detection, other))), button.Name + " " + place);
                    }
                });
                program.Answer(detection, DialogResult.OK);
                program.WaitFor(form => form.Host().Preferences.Communications.InterfaceCommunicationType == Adapters.ConnectionType.Wifi);
                Assert.Equal(adapter.Port, program.Run(form => form.Host().Preferences.Communications.WifiSettings.Port));
            }
        }

        [Fact]
        public void TheWindowKeepsAnsweringWhileConnectedAtTheDefaultRate()
        {
            using (AdapterStandIn adapter = new AdapterStandIn())
            {
                program.UseAdapter(adapter.Port);
                program.ConnectBehindTheLicenceCheck(0);
                // The PID monitor reads with no dwell between frames (the default), each exchange
                // logged on the raw data page and each value handed to the window.
                int frame = program.Form.Host().PidMonitor.FrameNumber;
                for (DateTime end = DateTime.Now.AddSeconds(3); DateTime.Now < end; Thread.Sleep(100))
                    Assert.True(program.Form.BeginInvoke(new Action(() => { })).AsyncWaitHandle.WaitOne(1000), "the window stopped answering");
                Assert.True(program.Form.Host().PidMonitor.FrameNumber > frame);
                program.Disconnect();
            }
        }

        [Fact]
        public void ConnectingToAPortWhereNoAdapterListensGivesTheConnectionErrorWhoseRetryConnectsAgain()
        {
            program.UseAdapter(AdapterStandIn.FreePort());
            Form report = program.Open(form => program.ShowConnectingProgress(form));
            program.WaitFor(form => RunningProgram.All(report).OfType<WelmeBex.OBD2.Applications.ConnectionErrorDisplay>().Any());
            Button retry = program.Run(form =>
            {
                // Retry and Cancel show their texts whole inside the dialog, a button's height.
                Assert.All(RunningProgram.All(report).OfType<Button>(), button =>
                {
                    Assert.NotEqual(string.Empty, button.Text);
                    Assert.True(report.ClientRectangle.Contains(RunningProgram.InDialog(report, button)) && TextRenderer.MeasureText(button.Text, button.Font).Width < button.Width
                        && button.Height < 3 * button.Font.Height, button.Name + " " + button.Bounds);
                });
                Assert.False(form.ScanTool().Connected);
                Assert.True(((ToolStripMenuItem)RunningProgram.Field(form, "mnuConnect")).Enabled);
                return (Button)report.Controls.Find("reconnectBtn", true).Single();
            });
            // Retry connects again: unlicensed, the licence manager comes up, as for Connection > Connect.
            Form licence = program.Open(form => retry.PerformClick());
            Assert.IsType<App.Activation.LicenseInfoForm>(licence);
            program.Answer(licence, DialogResult.OK);
        }

        [Fact]
        public void ThePidInspectorAndThePowerSaveSettingsWorkOnTheConnectedAdapter()
        {
            Assert.False(program.Run(form => ((ToolStripMenuItem)RunningProgram.Field(form, "mnuPIDInspector")).Enabled));
            using (AdapterStandIn adapter = new AdapterStandIn())
            {
                program.UseAdapter(adapter.Port);
                program.ConnectBehindTheLicenceCheck(0);
                program.WaitFor(form => form.ScanTool().Connected && ((ToolStripMenuItem)RunningProgram.Field(form, "mnuPIDInspector")).Enabled);

                // Tools > PID inspector: the PIDs the vehicle supports, and those the program
                // monitors (the battery voltage the status bar shows).
                Form inspector = program.Open(form => ((ToolStripMenuItem)RunningProgram.Field(form, "mnuPIDInspector")).PerformClick());
                program.WaitFor(form => RunningProgram.All(inspector).OfType<DataGridView>().All(grid => grid.Rows.Count > 0));
                program.Answer(inspector, DialogResult.OK);

                // Tools > Power-save settings: read from the adapter, written back on OK.
                Form powerSave = program.Open(form => ((ToolStripMenuItem)RunningProgram.Field(form, "mnuPowerSaveSettings")).PerformClick());
                program.Run(form => RunningProgram.All(powerSave).OfType<Button>().First(button => button.DialogResult == DialogResult.OK).PerformClick());
                // The settings are written once the dialog has closed; it is disposed then.
                program.WaitFor(form => powerSave.IsDisposed);
                Assert.Equal(string.Empty, program.Run(form => program.Panel("statusPanel05").Text));

                program.Disconnect();
            }
        }

        [Fact]
        public void TheColoursFollowTheClockAndTheSkinEditor()
        {
            List<WelmeBex.OBD2.Applications.ColorTheme> applied = new List<WelmeBex.OBD2.Applications.ColorTheme>();
            EventHandler<EventArgs> noted = (sender, e) => applied.Add(((WelmeBex.OBD2.Applications.ColorThemeChangedEventArgs)e).ColorTheme);
            program.Run(form =>
            {
                form.ColorThemeChanged += noted;
                // Night all day long: day starts and night starts at the same time.
                WelmeBex.OBD2.Applications.ColorModeSwitching switching = form.Host().Preferences.General.ColorModeSwitching;
                switching.AutoSwitch = true;
                switching.DayStart = switching.NightStart;
            });
            program.WaitFor(form => form.Host().Preferences.General.ColorMode == ThemeMode.Night && applied.Count > 0);
            program.Run(form =>
            {
                Assert.Same(WelmeBex.OBD2.Applications.Themer.GetColorTheme(ThemeMode.Night).GetType(), applied.Last().GetType());
                Assert.Equal(WelmeBex.OBD2.Applications.Themer.GetColorTheme(ThemeMode.Night).Name, applied.Last().Name);
                form.Host().Preferences.General.ColorModeSwitching.AutoSwitch = false;
            });

            // Tools > Skin editor (modeless): saving the skin recolours the window.
            int before = applied.Count;
            Form editor = program.Open(form => ((ToolStripMenuItem)RunningProgram.Field(form, "mnuSkinEditor")).PerformClick());
            try
            {
                program.Run(form =>
                {
                    // A colour of the first part of the skin that has colours is changed.
                    WelmeBex.OBD2.Applications.ColorThemeEditor skin = RunningProgram.All(editor).OfType<WelmeBex.OBD2.Applications.ColorThemeEditor>().Single();
                    TreeView parts = (TreeView)RunningProgram.Field(skin, "tvSkinNodes");
                    Control picker = null;
                    foreach (TreeNode part in RunningProgram.Nodes(parts.Nodes))
                    {
                        parts.SelectedNode = part;
                        if ((picker = RunningProgram.All(skin).FirstOrDefault(control => control.GetType().Name == "UltraColorPicker")) != null)
                            break;
                    }
                    PropertyInfo colour = picker.GetType().GetProperty("Color");
                    Color was = (Color)colour.GetValue(picker);
                    colour.SetValue(picker, Color.FromArgb(255 - was.R, 255 - was.G, 255 - was.B));
                    // Save is clicked at its place in the button panel, where no other button lies.
                    Button save = (Button)RunningProgram.Field(skin, "btnSave");
                    Assert.Same(save, save.Parent.GetChildAtPoint(new Point(save.Left + save.Width / 2, save.Top + save.Height / 2)));
                    save.PerformClick();
                });
                Assert.True(applied.Count > before);
            }
            finally
            {
                program.Run(form =>
                {
                    editor.Close();
                    form.ColorThemeChanged -= noted;
                    WelmeBex.OBD2.Applications.Themer.ResetTheme(ThemeMode.Day);
                    WelmeBex.OBD2.Applications.Themer.ResetTheme(ThemeMode.Night);
                    form.Host().Preferences.General.ColorMode = ThemeMode.Day;
                });
            }
        }

        [Fact]
        public void NightPickedOnTheSettingsPageRecoloursTheWindow()
        {
            List<WelmeBex.OBD2.Applications.ColorTheme> applied = new List<WelmeBex.OBD2.Applications.ColorTheme>();
            EventHandler<EventArgs> noted = (sender, e) => applied.Add(((WelmeBex.OBD2.Applications.ColorThemeChangedEventArgs)e).ColorTheme);
            program.Run(form =>
            {
                form.ColorThemeChanged += noted;
                object general = RunningProgram.Field(RunningProgram.Field(form, "settingsPage"), "_generalSetup");
                try
                {
                    ((RadioButton)RunningProgram.Field(general, "_nightRadioButton")).Checked = true;
                    Assert.Equal(ThemeMode.Night, form.Host().Preferences.General.ColorMode);
                    Assert.Equal(WelmeBex.OBD2.Applications.Themer.GetColorTheme(ThemeMode.Night).Name, Assert.Single(applied).Name);
                }
                finally
                {
                    ((RadioButton)RunningProgram.Field(general, "_dayRadioButton")).Checked = true;
                    form.ColorThemeChanged -= noted;
                }
            });
        }

        [Fact]
        public void TheDashboardChosenOnTheSettingsPageIsShownAndItsPageOpensTheEditor()
        {
            string[] files = new[] { "A", "B" }.Select(name => Path.Combine(WelmeBex.OBD2.Applications.DashboardEditor.DashboardDirectory, name + Guid.NewGuid().ToString("N") + "." + WelmeBex.OBD2.Applications.DashboardEditor.DashExtension)).ToArray();
            try
            {
                foreach (string file in files)
                {
                    new WelmeBex.OBD2.Applications.DashboardLayout().Save(file);
                    // Settings, general panel: the dashboard button's list, the file's row, OK.
                    program.Run(form => ((ToolStripMenuItem)RunningProgram.Field(form, "mnuDesktop")).PerformClick());
                    program.WaitFor(form => program.VisiblePage == RunningProgram.Field(form, "settingsPage"));
                    Form selector = program.Open(form => ((Control)RunningProgram.Field(RunningProgram.Field(RunningProgram.Field(form, "settingsPage"), "_generalSetup"), "_customDashboardSelectButton")).PerformClickOn());
                    program.Run(form =>
                    {
                        DataGridView list = RunningProgram.All(selector).OfType<DataGridView>().Single();
                        list.ClearSelection();
                        list.Rows.Cast<DataGridViewRow>().Single(row => ((WelmeBex.OBD2.Applications.DashFileInfo)row.DataBoundItem).FullName == file).Selected = true;
                    });
                    program.Answer(selector, DialogResult.OK);
                    program.WaitFor(form => form.Host().Preferences.General.DashboardSettings.CustomDashboardFilePath == file);
                    program.Run(form => ((ToolStripMenuItem)RunningProgram.Field(form, "mnuDashboards")).PerformClick());
                    program.WaitFor(form => ((DashboardsPage)RunningProgram.Field(form, "dashboardsPage")).DashboardLayout?.FileName == file);
                }
                // The page's tool bar opens the dashboard editor on the dashboard shown.
                DashboardsPage page = program.Run(form => (DashboardsPage)RunningProgram.Field(form, "dashboardsPage"));
                Form editor = program.Open(form => page.Controls.OfType<ToolStrip>().Single().Items[0].PerformClick());
                program.Run(form =>
                {
                    Assert.Same(page.DashboardLayout, RunningProgram.Field(RunningProgram.All(editor).OfType<WelmeBex.OBD2.Applications.DashboardEditor>().Single(), "mCurrentDashboard"));
                    editor.Close();
                });
            }
            finally
            {
                foreach (string file in files)
                    File.Delete(file);
            }
        }

        [Fact]
        public void ToolsPreferencesAreKeptWhenOkIsPressed()
        {
            Form dialog = program.Open(form => ((ToolStripMenuItem)RunningProgram.Field(form, "mnuPreferences")).PerformClick());
            // Each check box, choice and button shows inside the dialog, none over another.
            program.Run(form =>
            {
                List<Rectangle> places = RunningProgram.All(dialog).OfType<ButtonBase>().Select(control => RunningProgram.InDialog(dialog, control)).ToList();
                Assert.All(places, place => Assert.True(dialog.ClientRectangle.Contains(place) && places.Count(other => other.IntersectsWith(place)) == 1, place.ToString()));
            });
            bool prompt = program.Run(form => form.Host().Preferences.Communications.PromptForECU);
            program.Run(form => RunningProgram.All(dialog).OfType<CheckBox>().First(box => box.Name == "checkBoxPromptForECU").Checked = !prompt);
            program.Answer(dialog, DialogResult.OK);
            program.WaitFor(form => form.Host().Preferences.Communications.PromptForECU == !prompt);
            program.Run(form => form.Host().Preferences.Communications.PromptForECU = prompt);
        }

        [Fact]
        public void ThePidGridsConfigurationShowsItsPickerButtonsAndGridAndAddsThePidPicked()
        {
            // Diagnostics > Live PID data > the configuration button: the simple mode's boxes, then the advanced mode.
            program.Run(form => ((ToolStripMenuItem)RunningProgram.Field(form, "mnuDiagnostics")).PerformClick());
            object data = program.Run(form => RunningProgram.Field(RunningProgram.Field(form, "diagnosticsPage"), "m_monitorDataPage"));
            Form dialog = program.Open(form => ((ToolStripButton)RunningProgram.Field(data, "configurationToolStripButton")).PerformClick());
            program.Run(form =>
            {
                WelmeBex.OBD2.Applications.DataGridConfigurationDisplay display = RunningProgram.All(dialog).OfType<WelmeBex.OBD2.Applications.DataGridConfigurationDisplay>().Single();
                ToolStripComboBox mode = (ToolStripComboBox)RunningProgram.Field(display, "modeComboBox");
                CheckBox[] boxes = RunningProgram.All((Control)RunningProgram.Field(display, "simpleConfiguration")).OfType<CheckBox>().Where(box => box.Visible).ToArray();
                Assert.Equal(4, boxes.Length); // unlicensed: no user-defined and plugin boxes
                RunningProgram.AssertShown(dialog, boxes);
                Assert.All(boxes, box => Assert.Single(boxes, other => other.Bounds.IntersectsWith(box.Bounds) && box.Text != ""));
                mode.SelectedIndex = 1;
                Control picker = (Control)RunningProgram.Field(display, "loggableItemSelector");
                Button add = (Button)RunningProgram.Field(display, "addButton");
                DataGridView chosen = (DataGridView)RunningProgram.Field(display, "itemsGridView");
                RunningProgram.AssertShown(dialog, mode.Owner, picker, add, (Control)RunningProgram.Field(display, "removeButton"), chosen);
                ListBox pids = ((WelmeBex.Controls.Common.SearchableListBox)RunningProgram.Field(picker, "_numericList")).UnderlyingListBox;
                pids.SelectedIndex = 0;
                add.PerformClick();
                Assert.Contains(chosen.Rows.Cast<DataGridViewRow>(), row => ((WelmeBex.OBD2.Applications.DataGridConfigurationItem)row.DataBoundItem).LoggableItem == pids.SelectedItem);
            });
            program.Answer(dialog, DialogResult.Cancel);
        }

        [Fact]
        public void TheFuelTabShowsTheImapButtonsAndTheResetButtonApartFromTheFuelType()
        {
            program.Run(form => ((ToolStripMenuItem)RunningProgram.Field(form, "mnuDesktop")).PerformClick());
            program.WaitFor(form => program.VisiblePage == RunningProgram.Field(form, "settingsPage"));
            Control page = program.Run(form => program.VisiblePage);
            TabControl tabs = program.Run(form => (TabControl)RunningProgram.Field(page, "_tabControl"));
            TabPage shown = program.Run(form => tabs.SelectedTab);
            Control setup = program.Run(form => (Control)RunningProgram.Field(page, "_fuelCalculatorSetup"));
            program.Run(form => tabs.SelectedTab = (TabPage)RunningProgram.Field(page, "_fuelCalculatorSetupPage"));
            program.WaitFor(form => RunningProgram.Field(setup, "_context") != null);
            program.Run(form =>
            {
                RadioButton auto = (RadioButton)RunningProgram.Field(setup, "_AutoCalculateMethodRadioButton");
                ((RadioButton)RunningProgram.Field(setup, "_ManualCalculateMethodRadioButton")).Checked = true;
                Control reset = (Control)RunningProgram.Field(setup, "_ResetTotalFuelEconomyButton"), label = (Control)RunningProgram.Field(setup, "_EngineTypeLabel");
                RunningProgram.AssertShown(setup, RunningProgram.All((Control)RunningProgram.Field(setup, "_IMAPFuelSetup")).OfType<Button>().Concat(new[] { reset, label }).ToArray());
                Assert.False(reset.RectangleToScreen(reset.ClientRectangle).IntersectsWith(label.RectangleToScreen(label.ClientRectangle)));
                auto.Checked = true;
                tabs.SelectedTab = shown;
            });
        }

        [Fact]
        public void TheVehicleMadeActiveInTheVehicleManagerIsNamedInTheStatusBar()
        {
            WelmeBex.Utilities.VehicleManagement.Vehicle car = new WelmeBex.Utilities.VehicleManagement.Vehicle { Name = "Test car" };
            car.General.VIN = "1TESTCAR" + DateTime.Now.Ticks.ToString().Substring(9);
            WelmeBex.Utilities.VehicleManagement.VehicleDatabase.Store(car);
            try
            {
                Form manager = program.Open(form => ((ToolStripMenuItem)RunningProgram.Field(form, "mnuVehicleManager")).PerformClick());
                program.WaitFor(form => RunningProgram.All(manager).OfType<DataGridView>().Any(grid => grid.Rows.Count > 0));
                program.Run(form =>
                {
                    // The active box of the car's row, ticked.
                    WelmeBex.Interfaces.OBD2.VehicleManager vehicles = RunningProgram.All(manager).OfType<WelmeBex.Interfaces.OBD2.VehicleManager>().Single();
                    DataGridView grid = (DataGridView)RunningProgram.Field(vehicles, "dataGridView");
                    int column = ((DataGridViewColumn)RunningProgram.Field(vehicles, "activeColumn")).Index;
                    int row = ((IList<WelmeBex.Utilities.VehicleManagement.Vehicle>)RunningProgram.Field(vehicles, "_vehicles")).ToList().FindIndex(vehicle => vehicle.General.VIN == car.General.VIN);
                    grid[column, row].Value = true;
                    RunningProgram.Call(vehicles, "HandleCellContentClick", grid, new DataGridViewCellEventArgs(column, row));
                    // The grid, Cancel and OK lie inside the dialog as it opens, and OK is clicked.
                    Button ok = (Button)RunningProgram.Field(manager, "buttonOK");
                    RunningProgram.AssertShown(manager, grid, (Control)RunningProgram.Field(manager, "buttonCancel"), ok);
                    ok.PerformClick();
                });
                program.WaitFor(form => !Application.OpenForms.Cast<Form>().Contains(manager));
                object statusBar = program.Run(form => RunningProgram.Field(form, "statusBar"));
                program.WaitFor(form => ((Label)RunningProgram.Field(statusBar, "vehicleLabel")).Text == car.Name);
            }
            finally
            {
                WelmeBex.Utilities.VehicleManagement.VehicleDatabase.Delete(car);
            }
        }

        [Fact]
        public void TheCarReadOnConnectingBecomesTheStoredActiveVehicleAndIsChosenAgainAtTheNextStart()
        {
            // Another vehicle is active, as the vehicle manager makes it.
            WelmeBex.Utilities.VehicleManagement.Vehicle other = new WelmeBex.Utilities.VehicleManagement.Vehicle { Name = "Other car" };
            other.General.VIN = "1OTHERCAR" + DateTime.Now.Ticks.ToString().Substring(10);
            WelmeBex.Utilities.VehicleManagement.VehicleDatabase.Store(other);
            int connected = 0;
            program.Run(form =>
            {
                form.Host().VehicleManagement.SetActiveVehicle(other);
                form.Host().VehicleManagement.NewVehicleConnected += (sender, e) => connected++;
            });
            try
            {
                using (AdapterStandIn adapter = new AdapterStandIn())
                {
                    program.UseAdapter(adapter.Port);
                    DateTime connecting = DateTime.Now;
                    program.ConnectBehindTheLicenceCheck(0);
                    // The car is active before it is stored and announced.
                    program.WaitFor(form => form.Host().VehicleManagement.ActiveVehicle.General.VIN == "JTDKB20U293123456" && connected > 0);
                    WelmeBex.Utilities.VehicleManagement.Vehicle car = program.Run(form => form.Host().VehicleManagement.ActiveVehicle);
                    Assert.Same(car, WelmeBex.Utilities.VehicleManagement.VehicleDatabase.Load(car.General.VIN));
                    Assert.Equal(1, connected);
                    // A car with no name is shown by the year and make its VIN tells.
                    object statusBar = program.Run(form => RunningProgram.Field(form, "statusBar"));
                    program.WaitFor(form => ((Label)RunningProgram.Field(statusBar, "vehicleLabel")).Text == "2009 Toyota");

                    // The vehicle manager is handed the VIN read (its Add pre-fills it), and its Last scan is when it was read.
                    Form manager = program.Open(form => ((ToolStripMenuItem)RunningProgram.Field(form, "mnuVehicleManager")).PerformClick());
                    WelmeBex.Interfaces.OBD2.VehicleManager vehicles = program.Run(form => RunningProgram.All(manager).OfType<WelmeBex.Interfaces.OBD2.VehicleManager>().Single());
                    Assert.Equal(car.General.VIN, program.Run(form => RunningProgram.Field(vehicles, "_myDocumentsPath")));
                    Assert.InRange(car.LastScanTime, connecting, DateTime.Now);
                    Assert.Equal(car.LastScanTime, program.Run(form => ((DataGridView)RunningProgram.Field(vehicles, "dataGridView"))["LastScanTime", ((IList<WelmeBex.Utilities.VehicleManagement.Vehicle>)RunningProgram.Field(vehicles, "_vehicles")).IndexOf(car)].Value));
                    program.Answer(manager, DialogResult.Cancel);
                    program.Disconnect();

                    // The next start's vehicle management, among several vehicles, chooses it.
                    WelmeBex.OBD2.ScanTool tool = new WelmeBex.OBD2.ScanTool(null);
                    WelmeBex.Utilities.VehicleManagement.VehicleManagementBase next = (WelmeBex.Utilities.VehicleManagement.VehicleManagementBase)RunningProgram.Program.GetType("App.Options.VehicleManagement", true)
                        .GetConstructors(RunningProgram.Members).Single().Invoke(new object[] { tool, new WelmeBex.Utilities.PIDMonitor(tool, null), null, program.Form });
                    next.SelectLastConnectedVehicle();
                    Assert.Same(car, next.ActiveVehicle);
                    using (WelmeBex.Utilities.VehicleManagement.Repository.VehicleContext file = new WelmeBex.Utilities.VehicleManagement.Repository.VehicleContext(Path.GetDirectoryName(WelmeBex.Utilities.VehicleManagement.VehicleDatabase.DatabasePath), Path.GetFileName(WelmeBex.Utilities.VehicleManagement.VehicleDatabase.DatabasePath)))
                    {
                        file.Initialize();
                        Assert.Equal(car.LastScanTime, file.GetAllVehicles().Single(vehicle => vehicle.Vin == car.Vin).LastScanTime);
                    }
                }
            }
            finally
            {
                WelmeBex.Utilities.VehicleManagement.VehicleDatabase.Delete(other);
            }
        }

        [Fact]
        public void SensorCalibrationAndUserPidsAreLicensedToolsThatWorkBehindTheCheck()
        {
            program.Run(form =>
            {
                // Unlicensed: the items are hidden, and their handlers open nothing.
                Assert.False(((ToolStripMenuItem)RunningProgram.Field(form, "mnuCalibrateSensor")).Available);
                Assert.False(((ToolStripMenuItem)RunningProgram.Field(form, "mnuUserDefinedSensors")).Available);
                int forms = Application.OpenForms.Count;
                RunningProgram.Call(form, "ToolsCalibrateSensorsClicked", form, EventArgs.Empty);
                RunningProgram.Call(form, "mnuUserDefinePIDClicked", form, EventArgs.Empty);
                Assert.Equal(forms, Application.OpenForms.Count);

                // Behind the check, the calibration the licensed program keeps (as
                // UpdateOnLicenseChanged makes it): its switch turns the scan tool's calibration on.
                WelmeBex.OBD2.Applications.SensorCalibration calibration = new WelmeBex.OBD2.Applications.SensorCalibration();
                calibration.Initialize(form.Host());
                ToolStripMenuItem enabled = (ToolStripMenuItem)RunningProgram.Field(calibration, "CalibrationEnabledToolStripMenuItem");
                bool wasOn = form.ScanTool().CalibrationEnabled;
                enabled.PerformClick();
                Assert.Equal(!wasOn, form.ScanTool().CalibrationEnabled);
                enabled.PerformClick();

                // The user-defined PIDs the program keeps in its data folder, listed by the
                // viewer the menu opens.
                WelmeBex.OBD2.CombinationUserPID pid = new WelmeBex.OBD2.CombinationUserPID("Boost " + Guid.NewGuid().ToString("N").Substring(0, 6), WelmeBex.OBD2.UserPIDManager.GetNextAvailableUserPIDNumber(), WelmeBex.OBD2.Units.Percent, App.Caching.UniqueId.CreateId());
                WelmeBex.OBD2.UserPIDManager.AddUserDefinedPID(pid);
                WelmeBex.OBD2.UserPIDManager.Save(pid);
                try
                {
                    Assert.Contains(Directory.GetFiles(Path.Combine(MainForm.AppDataDirectory, nameof(WelmeBex.OBD2.UserPIDManager))), file => File.ReadAllText(file).Contains(pid.Name));
                    using (WelmeBex.OBD2.Applications.UserDefinedPIDViewer viewer = new WelmeBex.OBD2.Applications.UserDefinedPIDViewer(form.Host()))
                        Assert.Contains(RunningProgram.All(viewer), control => control.Text.Contains(pid.Name) || RunningProgram.Items(control).Any(item => item.ToString().Contains(pid.Name)));
                }
                finally
                {
                    WelmeBex.OBD2.UserPIDManager.RemoveUserDefinedPID(pid);
                }
            });
        }

        [Fact]
        public void APluginAddsItsPageToTheNavBarAndTheWindowMenuAndThePluginManagerListsIt()
        {
            // The discovery looks for the plug-in interface by a name of the stand-in string table,
            // which no type carries; the test begins behind it with the descriptor it makes.
            program.Run(form =>
            {
                TestPlugin plugin = new TestPlugin();
                ConstructorInfo descriptor = RunningProgram.Program.GetType("App.Options.PluginDescriptor", true).GetConstructors(RunningProgram.Members)[0];
                object found = descriptor.Invoke(new object[] { typeof(TestPlugin).Assembly.Location, typeof(TestPlugin).FullName, plugin });
                PluginCollection plugins = (PluginCollection)RunningProgram.Field(form, "pluginCollection");
                ((IList)RunningProgram.Field(plugins, "Plugins")).Add(found);
                plugin.Initialize(form);
                Assert.Contains(((ToolStripMenuItem)RunningProgram.Field(form, "mnuWindow")).DropDownItems.Cast<ToolStripItem>(), item => TestPlugin.Name.Equals(item.Tag));
                ((ToolStripMenuItem)((ToolStripMenuItem)RunningProgram.Field(form, "mnuWindow")).DropDownItems.Cast<ToolStripItem>().Last()).PerformClick();
            });
            program.WaitFor(form => program.VisiblePage is TestPlugin.Page);
            program.Run(form =>
            {
                // Tools > Plugin manager is a licensed tool, hidden here.
                Assert.False(((ToolStripMenuItem)RunningProgram.Field(form, "mnuPluginManager")).Available);
                ((ToolStripMenuItem)RunningProgram.Field(form, "mnuDesktop")).PerformClick();
            });
            // Behind the licence check, its handler: the plug-in's row switches it off on OK.
            Form manager = program.Open(form => RunningProgram.Call(form, "mnuPluginManager_Click", form, EventArgs.Empty));
            // The row shows its plug-in's state once it has loaded.
            program.WaitFor(form => RunningProgram.All(manager).OfType<WelmeBex.OBD2.Applications.Plugin.PluginRow>().Any(row => (bool)RunningProgram.Field(row, "completed")));
            TestPlugin shown = program.Run(form =>
            {
                WelmeBex.OBD2.Applications.Plugin.PluginRow row = RunningProgram.All(manager).OfType<WelmeBex.OBD2.Applications.Plugin.PluginRow>().Single();
                ((CheckBox)RunningProgram.Field(row, "mCheckBoxDisablePlugin")).Checked = false;
                return (TestPlugin)RunningProgram.Field(row, "plugin");
            });
            program.Answer(manager, DialogResult.OK);
            program.WaitFor(form => !shown.IsEnabled);
        }

        [Fact]
        public void HelpLicenceShowsTheUnlicensedStateAndRefusesTheActivation()
        {
            // Unlicensed, the licence manager came up by itself when the program started.
            Assert.Contains(program.StartDialogs, d => d.StartsWith(typeof(App.Activation.LicenseInfoForm).Name));
            Form licence = program.Open(form => ((ToolStripMenuItem)RunningProgram.Field(form, "mnuLicense")).PerformClick());
            program.Run(form =>
            {
                Assert.Empty(((ListView)RunningProgram.Field(licence, "listView")).Items);
                Assert.False(((ToolStripItem)RunningProgram.Field(licence, "downloadButton")).Available);
            });
            Form activation = program.Open(form => ((ToolStripButton)RunningProgram.Field(licence, "activateButton")).PerformClick());
            program.Run(form =>
            {
                ((TextBox)RunningProgram.Field(activation, "codeBox")).Text = "ABCDEF-GHIJKL-MNOPQR";
                ((TextBox)RunningProgram.Field(activation, "nameBox")).Text = "Owner";
            });
            Form refusal = program.Open(form => ((Button)RunningProgram.Field(activation, "activateButton")).PerformClick());
            Assert.Contains(WelmeBex.Resources.General.Strings.LicenseActivationFailedMessage, RunningProgram.Describe(refusal));
            program.Answer(refusal, DialogResult.OK);
            program.Answer(activation, DialogResult.Cancel);
            Assert.False(program.Run(form => (bool)RunningProgram.Field(Activator.CreateInstance(typeof(MainForm).GetNestedType("AppPaths", RunningProgram.Members), true), "IsLicensed")));
        }

        [Fact]
        public void SettingsAboutTakesLicenceKeysAndRefusesThemAndChecksForUpdates()
        {
            program.Run(form => ((ToolStripMenuItem)RunningProgram.Field(form, "mnuDesktop")).PerformClick());
            program.WaitFor(form => program.VisiblePage == RunningProgram.Field(form, "settingsPage"));
            TabControl tabs = program.Run(form => (TabControl)RunningProgram.Field(program.VisiblePage, "_tabControl"));
            TabPage shown = program.Run(form => tabs.SelectedTab);
            program.Run(form => tabs.SelectedTab = (TabPage)RunningProgram.Field(program.VisiblePage, "_aboutTabPage"));
            Control about = program.Run(form => (Control)RunningProgram.Field(program.VisiblePage, "_aboutPage"));
            // The licence button: the key panel, whose keys KeyValidator decodes (none here).
            Form dialog = program.Open(form => ((Button)RunningProgram.Field(about, "btnLicense")).PerformClick());
            WelmeBex.OBD2.Applications.LicenseKeyValidation keys = program.Run(form => RunningProgram.All(dialog).OfType<WelmeBex.OBD2.Applications.LicenseKeyValidation>().Single());
            program.WaitFor(form => ((Button)RunningProgram.Field(keys, "m_CancelButton")).Enabled);
            program.Run(form =>
            {
                ((TextBox)RunningProgram.Field(keys, "m_LicenseKeyTextBox")).Text = "ABCDE-FGHIJ-KLMNO-PQRST";
                ((TextBox)RunningProgram.Field(keys, "m_TouchScanProTextBox")).Text = "QRST-UVWX-YZ23-4567";
                ((Button)RunningProgram.Field(keys, "m_OKButton")).PerformClick();
                // Refused: the panel stays open and the program unlicensed.
                Assert.True(dialog.Visible);
                Assert.False((bool)RunningProgram.Field(Activator.CreateInstance(typeof(MainForm).GetNestedType("AppPaths", RunningProgram.Members), true), "IsLicensed"));
            });
            program.Answer(dialog, DialogResult.Cancel);

            // Its update check (the button waits for a licence): the program's own checker panel.
            Form updates = program.Open(form => WelmeBex.OBD2.Applications.AboutPage.CheckForUpdates(form, form.Host()));
            Assert.Single(program.Run(form => RunningProgram.All(updates).OfType<WelmeBex.OBD2.Applications.UpdateChecker>().ToList()));
            program.Answer(updates, DialogResult.OK);
            // The Settings page shows the tab it showed before.
            program.Run(form => tabs.SelectedTab = shown);
        }

        [Fact]
        public void HelpShowsTheLicenceAgreementAndTheContentsWithoutFailing()
        {
            Form agreement = program.Open(form => ((ToolStripMenuItem)RunningProgram.Field(form, "mnuLicenseAgreement")).PerformClick());
            Assert.Contains(RunningProgram.All(agreement), control => control is LicenseAgreementControl);
            program.Answer(agreement, DialogResult.OK);
            // Help > Contents hands the help file beside the program to the help viewer (Mono's
            // names the file it could not show, there being no viewer here).
            Form help = program.Open(form => ((ToolStripMenuItem)RunningProgram.Field(form, "mnuContents")).PerformClick());
            Assert.Contains(MainForm.HelpFileName, RunningProgram.Describe(help));
            program.Answer(help, DialogResult.OK);
            // The privacy policy's address is a text of the stand-in string table: opening it ends
            // in the status bar's error text, not in a failure.
            program.Run(form =>
            {
                ((ToolStripMenuItem)RunningProgram.Field(form, "mnuPrivacyPolicy")).PerformClick();
                Assert.True(form.Visible);
            });
        }

        [Fact]
        public void TheDebugLogIsSwitchedOnAndOffAndSaved()
        {
            program.Run(form =>
            {
                ToolStripMenuItem enabled = (ToolStripMenuItem)RunningProgram.Field(form, "mnuDebugLogEnabled");
                PollingModel preferences = (PollingModel)RunningProgram.Field(form, "preferences");
                bool wasOn = preferences.EngineSettings.LogErrors;
                enabled.PerformClick();
                Assert.Equal(!wasOn, preferences.EngineSettings.LogErrors);
                Assert.Equal(!wasOn, (bool)RunningProgram.Field(RunningProgram.Field(form.Host().Logger, "debugFile"), "IsOpen"));
                Assert.Equal(!wasOn, ((ToolStripMenuItem)RunningProgram.Field(form, "mnuSaveDebugLog")).Enabled);
                Assert.Equal(!wasOn, program.Panel("statusPanel11").Visible);
                if (wasOn)
                    enabled.PerformClick();
            });
            // Help > Save debug log: the file dialog's filter is a text of the stand-in string
            // table, so the save is made as the handler makes it once a file is chosen.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "." + WelmeBex.Utilities.Logging.DebugLogger.DebugFileExtension);
            program.Run(form => Marshalling.DebugLogExport.SaveLog(form.Host().Logger, file,
                WelmeBex.Utilities.VehicleManagement.VehicleDatabase.GetAllVehicles().Select(v => (Marshalling.VehicleIdentity)RunningProgram.Call(form, "CreateVehicleIdentity", v)), new Marshalling.FeatureTag[0]));
            Assert.True(new FileInfo(file).Length > 0);
            File.Delete(file);
        }

        [Fact]
        public void HelpCheckForUpdatesFindsTheNewVersionAndDownloadsItWithProgress()
        {
            XmlDocument release = new XmlDocument();
            release.AppendChild(release.CreateElement((string)RunningProgram.Decoder.GetMethod("fky", RunningProgram.Members).Invoke(null, null))).InnerText = "99.0.0.0";
            Type checker = RunningProgram.Program.GetType("App.Options.UpdateChecker", true);
            server.Put((string)checker.GetProperty("ReleaseInfoUrl", RunningProgram.Members).GetValue(null), Encoding.UTF8.GetBytes(release.OuterXml));
            server.Put((string)checker.GetProperty("MessageUrl", RunningProgram.Members).GetValue(null), Encoding.UTF8.GetBytes("Version 99 is out."));
            Form dialog = program.Open(form => ((ToolStripMenuItem)RunningProgram.Field(form, "mnuCheckForUpdates")).PerformClick());
            Type panel = typeof(UpdateCheckerForm).GetNestedType("UpdateAvailablePanel", RunningProgram.Members);
            program.WaitFor(form => RunningProgram.All(dialog).Any(control => control.GetType() == panel));
            program.Answer(dialog, DialogResult.OK);

            // The release information names the installer's address by paths of the stand-in
            // string table that no one document can hold, so the update's download begins behind
            // that step, with the address given.
            byte[] installer = Encoding.ASCII.GetBytes(new string('x', 300000));
            server.Put("files/setup.msi", installer);
            Type downloader = RunningProgram.Program.GetType("App.Options.Downloader", true);
            object update = Activator.CreateInstance(downloader, RunningProgram.Members, null,
                new object[] { true, new Version(99, 0), new Uri(server.Address, "changes.html").ToString(), new Uri(server.Address, "files/setup.msi").ToString(), "<p>notes</p>" }, null);
            Control available = program.Run(form => (Control)Activator.CreateInstance(panel, RunningProgram.Members, null, new object[] { update, form.Host() }, null));
            Form host = program.Run(form => { Form shown = new Form(); shown.Controls.Add(available); available.Dock = DockStyle.Fill; shown.Show(form); return shown; });
            program.Run(form => ((Button)RunningProgram.Field(available, "m_GetUpdateButton")).PerformClick());
            string path = (string)downloader.GetMethod("GetInstallerPath", RunningProgram.Members).Invoke(update, null);
            // Downloaded with progress, then handed to the installer starter, whose file name is a
            // text of the stand-in string table: its failure is shown in the panel.
            program.WaitFor(form => !((Button)RunningProgram.Field(available, "m_CancelButton")).Enabled || !((ProgressBar)RunningProgram.Field(available, "m_DownloadProgress")).Visible);
            Assert.Equal(installer, File.ReadAllBytes(path));
            program.Run(form => host.Close());
            File.Delete(path);
        }

        [Fact]
        public void FileExitAsksWhetherToCloseAndSavesThePreferences()
        {
            DateTime before = File.Exists(program.PreferencesFile) ? File.GetLastWriteTimeUtc(program.PreferencesFile) : DateTime.MinValue;
            DateTime pagesBefore = File.GetLastWriteTimeUtc(program.ApplicationPreferencesFile);
            // The close prompt: cancelled, the window stays.
            Form prompt = program.Open(form => ((ToolStripMenuItem)RunningProgram.Field(form, "mnuExit")).PerformClick());
            Assert.Contains(RunningProgram.All(prompt), control => control is WelmeBex.Controls.DisclaimerDisplay);
            program.Answer(prompt, DialogResult.Cancel);
            // The close is cancelled once the prompt is disposed.
            program.WaitFor(form => prompt.IsDisposed);
            Assert.True(program.Run(form => form.Visible));
            // Confirmed, the window closes and the preferences are written.
            prompt = program.Open(form => ((ToolStripMenuItem)RunningProgram.Field(form, "mnuExit")).PerformClick());
            program.Answer(prompt, DialogResult.OK);
            Assert.True(program.WaitForExit(), "the program did not end");
            Assert.True(File.GetLastWriteTimeUtc(program.PreferencesFile) > before);
            object paths = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(MainForm));
            PollingModel saved = new PollingModel(program.PreferencesFile, (string)typeof(MainForm).GetProperty("LegacyPreferencesFilePath", RunningProgram.Members).GetValue(paths));
            Assert.True(saved.SensorSettings.ShowOnStart);
            Assert.Equal(RunningProgram.SavedSize, saved.SensorSettings.WindowSize);
            Assert.True(File.GetLastWriteTimeUtc(program.ApplicationPreferencesFile) > pagesBefore);
        }

        /// <summary>
        /// A plug-in as a plug-in DLL holds it: one page.
        /// </summary>
        public class TestPlugin : WelmeBex.Plugin.IPlugin
        {
            public const string Name = "Test plug-in";

            public class Page : UserControl
            {
            }

            public bool Initialize(WelmeBex.Plugin.IPluginHost pluginHost)
            {
                pluginHost.AddPage(this, Name, new Bitmap(32, 32), new Page());
                return true;
            }

            public string PluginName => Name;

            public Control PreferenceEditor => null;

            public Image Image32x32 => new Bitmap(32, 32);

            public bool IsEnabled { get; set; } = true;
        }
    }

    /// <summary>
    /// File > Exit closes the one main window a process has, so it runs after the window's other
    /// tests.
    /// </summary>
    public class FileExitLast : ITestCaseOrderer
    {
        public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase
        {
            return testCases.OrderBy(testCase => testCase.TestMethod.Method.Name.StartsWith("FileExit", StringComparison.Ordinal));
        }
    }

    /// <summary>
    /// The program started as its users start it: Program.Main on a UI thread of its own, with the
    /// preferences of an earlier run (a saved window layout, page and language) whose start-up
    /// questions were not answered yet. The dialogs that come up while it starts (the disclaimer,
    /// the usage question and, the program being unlicensed, the licence manager) are answered and
    /// noted.
    /// </summary>
    public sealed class RunningProgram : IDisposable
    {
        public const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        public static readonly Size SavedSize = new Size(900, 640);
        public static readonly Point SavedLocation = new Point(30, 40);
        /// <summary>
        /// A language Tools > Preferences offers, other than the one this process starts in.
        /// </summary>
        public static readonly System.Globalization.CultureInfo SavedCulture = System.Globalization.CultureInfo.CurrentCulture.Name == "en-US" ? System.Globalization.CultureInfo.InvariantCulture : new System.Globalization.CultureInfo("en-US");
        public static readonly Assembly Program = typeof(MainForm).Assembly;
        public static readonly Type Decoder = Program.GetType("App.Text.StringDecoder", true);
        public readonly List<string> StartDialogs = new List<string>();
        public readonly int StartLinks;
        public readonly int StartPages;
        public readonly Control StartPage;
        private static readonly FieldInfo Marshal = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", Members);
        private readonly Thread ui;
        private MainForm form;
        private object previousMarshal;

        public RunningProgram()
        {
            object paths = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(MainForm));
            PreferencesFile = (string)typeof(MainForm).GetProperty("PreferencesFilePath", Members).GetValue(paths);
            string defaults = (string)typeof(MainForm).GetProperty("LegacyPreferencesFilePath", Members).GetValue(paths);
            ApplicationPreferencesFile = (string)typeof(MainForm).GetProperty("ApplicationPreferencesFilePath", Members).GetValue(paths);
            File.Delete(PreferencesFile);
            File.Delete(ApplicationPreferencesFile);
            PollingModel preferences = new PollingModel(PreferencesFile, defaults);
            preferences.SensorSettings.ShowOnStart = true;
            preferences.SensorSettings.WindowSize = SavedSize;
            preferences.SensorSettings.Location = SavedLocation;
            preferences.SensorSettings.Title = (string)typeof(MainForm).GetNestedType("PageNames", Members).GetField("Monitors").GetValue(null);
            preferences.Save();
            WelmeBex.OBD2.Applications.Preferences pages = new WelmeBex.OBD2.Applications.Preferences(ApplicationPreferencesFile);
            pages.General.Culture = SavedCulture;
            pages.Save(ApplicationPreferencesFile);

            Exception failure = null;
            ui = new Thread(() =>
            {
                try
                {
                    // Mono hands every continuation of the program's awaits on its UI thread to
                    // one control of the thread that first made a window in the process
                    // (WindowsFormsSynchronizationContext.invoke_control); while the program runs
                    // here, that is its own UI thread, as in the program.
                    Control marshal = new Control();
                    marshal.CreateControl();
                    previousMarshal = Marshal?.GetValue(null);
                    Marshal?.SetValue(null, marshal);
                    Program.GetType("App.Program", true).GetMethod("Main", Members).Invoke(null, null);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            DateTime end = DateTime.Now.AddMinutes(1);
            while ((form = (MainForm)MainForm.MainFormReference) == null || !form.IsHandleCreated)
            {
                Assert.True(failure == null && DateTime.Now < end, "the main window did not come up: " + failure);
                Thread.Sleep(100);
            }
            // Answers what comes up while starting, until the window has been alone for a while.
            DateTime quiet = DateTime.Now.AddSeconds(3);
            while (DateTime.Now < quiet)
            {
                Assert.True(DateTime.Now < end, "the start-up dialogs did not end: " + string.Join(", ", StartDialogs));
                Form dialog = Run(f => Application.OpenForms.Cast<Form>().LastOrDefault(open => open != f && open.Visible && open.Modal));
                if (dialog != null)
                {
                    StartDialogs.Add(Describe(dialog));
                    // The disclaimer is not to come again.
                    foreach (CheckBox box in All(dialog).OfType<CheckBox>())
                        Run(f => box.Checked = true);
                    Run(f => dialog.DialogResult = dialog.GetType().Name.Contains("MessageBox") ? DialogResult.No : DialogResult.OK);
                    quiet = DateTime.Now.AddSeconds(3);
                }
                Thread.Sleep(200);
            }
            StartLinks = Run(f => ((NavigationBar)Field(f, "navLinkBar")).LinkCount);
            StartPages = Run(f => ((IDictionary)Field(f, "pageControls")).Count);
            StartPage = Run(f => VisiblePage);
        }

        public string PreferencesFile { get; private set; }

        public string ApplicationPreferencesFile { get; private set; }

        public MainForm Form => form;

        /// <summary>
        /// The page shown (read on the UI thread).
        /// </summary>
        public Control VisiblePage => ((Control)Field(form, "pnlPageContainer")).Controls.Cast<Control>().FirstOrDefault(page => page.Visible);

        public static object Field(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Members | BindingFlags.DeclaredOnly);
                if (field != null)
                    return field.GetValue(target);
                PropertyInfo property = type.GetProperty(name, Members | BindingFlags.DeclaredOnly);
                if (property != null)
                    return property.GetValue(target);
            }
            throw new MissingMemberException(target.GetType().Name, name);
        }

        public static object Call(object target, string name, params object[] arguments)
        {
            return target.GetType().GetMethod(name, Members).Invoke(target, arguments);
        }

        public static string Describe(Form dialog)
        {
            // Mono's message box draws its text: it is read from the form's own fields.
            IEnumerable<object> texts = dialog.GetType().GetFields(Members | BindingFlags.DeclaredOnly).Where(field => field.FieldType == typeof(string)).Select(field => field.GetValue(dialog));
            return dialog.GetType().Name + " '" + dialog.Text + "' " + string.Join(" ", texts) + " " + string.Join(" ", All(dialog).Select(c => c.GetType().Name + ":" + c.Text));
        }

        /// <summary>
        /// Each control lies inside its parent's client area, and each parent inside its own, up to
        /// the window: it shows whole at the window's size.
        /// </summary>
        public static void AssertShown(Control window, params Control[] controls)
        {
            foreach (Control shown in controls)
                for (Control inner = shown; inner != window; inner = inner.Parent)
                    Assert.True(inner.Parent.ClientRectangle.Contains(inner.Bounds), shown.Name + ": " + inner.Bounds + " outside " + inner.Parent.ClientRectangle);
        }

        public static IEnumerable<Control> All(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                    yield return grandChild;
            }
        }

        public T Run<T>(Func<MainForm, T> action)
        {
            // The window mode and skin toggles recreate the window's handle.
            SpinWait.SpinUntil(() => form.IsHandleCreated || form.IsDisposed, 10000);
            return (T)form.Invoke(action, form);
        }

        public void Run(Action<MainForm> action)
        {
            Run(f => { action(f); return true; });
        }

        /// <summary>
        /// Waits (up to 30 s) until the condition, read on the UI thread, holds.
        /// </summary>
        public void WaitFor(Func<MainForm, bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!Run(condition))
            {
                Assert.True(DateTime.Now < end, "timed out; open: " + string.Join(" | ", Run(f => Application.OpenForms.Cast<Form>().Where(open => open != f).Select(Describe).ToList())));
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Closes every window but the main one.
        /// </summary>
        public void CloseDialogs()
        {
            if (form.IsDisposed)
                return;
            foreach (Form dialog in Run(f => Application.OpenForms.Cast<Form>().Where(open => open != f).Reverse().ToList()))
            {
                Run(f => dialog.Close());
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Starts on the UI thread what opens a modal dialog, and returns the dialog once it shows.
        /// </summary>
        public Form Open(Action<MainForm> opener)
        {
            List<Form> before = Run(f => Application.OpenForms.Cast<Form>().ToList());
            Run(f => f.BeginInvoke(opener, f));
            Form dialog = null;
            WaitFor(f => (dialog = Application.OpenForms.Cast<Form>().LastOrDefault(open => !before.Contains(open) && open.Visible)) != null);
            return dialog;
        }

        /// <summary>
        /// Closes the dialog with the result given and waits until it is gone.
        /// </summary>
        public void Answer(Form dialog, DialogResult result)
        {
            Run(f => dialog.DialogResult = result);
            WaitFor(f => !Application.OpenForms.Cast<Form>().Contains(dialog));
        }

        /// <summary>
        /// The status bar panel of that name (read on the UI thread).
        /// </summary>
        public Control Panel(string name) => (Control)Field(form, name);

        public static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in Nodes(node.Nodes))
                    yield return child;
            }
        }

        public static IEnumerable<object> Items(Control control)
        {
            if (control is ListBox list)
                return list.Items.Cast<object>();
            if (control is ListView view)
                return view.Items.Cast<ListViewItem>().Select(item => item.Text);
            if (control is ComboBox box)
                return box.Items.Cast<object>();
            if (control is DataGridView grid)
                return grid.Rows.Cast<DataGridViewRow>().SelectMany(row => row.Cells.Cast<DataGridViewCell>()).Select(cell => cell.Value ?? string.Empty);
            return Enumerable.Empty<object>();
        }

        /// <summary>
        /// The program's connection preferences, as Settings > Connection sets them, for a Wi-Fi
        /// adapter on this machine.
        /// </summary>
        public void UseAdapter(int port)
        {
            Run(f =>
            {
                WelmeBex.OBD2.Applications.Communications communications = f.Host().Preferences.Communications;
                communications.InterfaceCommunicationType = Adapters.ConnectionType.Wifi;
                communications.WifiSettings = new WelmeBex.OBD2.WifiSettings(IPAddress.Loopback, port);
            });
        }

        /// <summary>
        /// What Connect does once the licence check is passed (DocumentLoader).
        /// </summary>
        public object ShowConnectingProgress(MainForm f)
        {
            object loader = Program.GetType("App.Updates.DocumentLoader", true).GetProperty("Instance", Members).GetValue(null);
            return Call(loader, "ShowConnectingProgress", f, null);
        }

        /// <summary>
        /// Connects behind the licence check and picks the ECU of that index in the ECU choice the
        /// program offers when several answer; returns the ECU picked.
        /// </summary>
        public string ConnectBehindTheLicenceCheck(int ecu)
        {
            Form choice = OpenTheEcuChoice();
            string chosen = Run(f =>
            {
                WelmeBex.OBD2.Applications.ECUItem item = All(choice).OfType<WelmeBex.OBD2.Applications.ECUItem>().ElementAt(ecu);
                ((RadioButton)Field(item, "_radioButton")).Checked = true;
                return item.ECUId;
            });
            Answer(choice, DialogResult.OK);
            return chosen;
        }

        /// <summary>
        /// Connection > Disconnect, once the connection workflow offers it (it ends after the
        /// vehicle is chosen); waits until the scan tool is disconnected.
        /// </summary>
        public void Disconnect()
        {
            WaitFor(f => ((ToolStripMenuItem)Field(f, "mnuDisconnect")).Enabled);
            Run(f => ((ToolStripMenuItem)Field(f, "mnuDisconnect")).PerformClick());
            WaitFor(f => !f.ScanTool().Connected);
        }

        /// <summary>
        /// Connects behind the licence check and returns the ECU choice that comes up.
        /// </summary>
        public Form OpenTheEcuChoice()
        {
            Form choice = null;
            Run(f => ShowConnectingProgress(f));
            WaitFor(f => (choice = Application.OpenForms.Cast<Form>().LastOrDefault(open => All(open).OfType<WelmeBex.OBD2.Applications.ECUSelector>().Any())) != null);
            return choice;
        }

        /// <summary>
        /// Where the control shows in the dialog's client area (read on the UI thread).
        /// </summary>
        public static Rectangle InDialog(Form dialog, Control control) => dialog.RectangleToClient(control.RectangleToScreen(control.ClientRectangle));

        /// <summary>
        /// Waits until Program.Main has returned.
        /// </summary>
        public bool WaitForExit()
        {
            return ui.Join(TimeSpan.FromSeconds(60));
        }

        public void Dispose()
        {
            if (ui.IsAlive && !form.IsDisposed)
                form.BeginInvoke(new Action(MainForm.CloseMainForm));
            ui.Join(TimeSpan.FromSeconds(30));
            Marshal?.SetValue(null, previousMarshal);
        }
    }

    internal static class ControlClicks
    {
        public static IHostContext Host(this MainForm form) => (IHostContext)RunningProgram.Field(form, "host");

        public static WelmeBex.OBD2.ScanTool ScanTool(this MainForm form) => form.Host().ScanTool;

        /// <summary>
        /// A click as the user makes it (Control.OnClick is protected).
        /// </summary>
        public static void PerformClickOn(this Control control)
        {
            typeof(Control).GetMethod("OnClick", RunningProgram.Members).Invoke(control, new object[] { EventArgs.Empty });
        }
    }
}
