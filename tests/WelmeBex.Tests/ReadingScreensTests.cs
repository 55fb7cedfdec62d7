using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using App.Options;
using WelmeBex.Controls.Common;
using WelmeBex.OBD2;
using WelmeBex.OBD2.Applications;
using WelmeBex.OBD2.Applications.Base;
using WelmeBex.OBD2.Applications.Logs;
using Xunit;
using static WelmeBex.Tests.Applications.DiagnosticsScreensTests;

namespace WelmeBex.Tests.Applications
{
    /// <summary>
    /// The Monitors page's mode 05 and mode 06 tabs, the Logs page's fuel analysis and statistics
    /// tabs and the Tools menu's sensor calibration and user-defined PIDs, run through their
    /// screens against the adapter stand-in.
    /// </summary>
    public class ReadingScreensTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public ReadingScreensTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private static string[] Column(ListView list, int column)
        {
            return list.Items.Cast<ListViewItem>().Select(item => item.SubItems[column].Text).ToArray();
        }

        /// <summary>
        /// The Monitors page as MainForm creates it, shown and active on the given tab.
        /// </summary>
        private static Control ShowMonitors(CarScreens car, int tab, string screen)
        {
            ReadinessPage page = car.Show(new ReadinessPage(car.Context));
            Field<TabControl>(page, "_tabControlMain").SelectedIndex = tab;
            Task active = page.SetPageActiveAsync(true);
            CarScreens.WaitFor(() => active.IsCompleted);
            return Field<Control>(page, screen);
        }

        [Fact]
        public void OxygenSensorTestsAreReadSavedOpenedAndExported()
        {
            // Mode 05 is answered before CAN: the car on ISO 9141-2.
            using (CarScreens car = new CarScreens(folder, text => text.Replace("protocol = 6", "protocol = 3")))
            {
                car.Connect();
                OxygenSensors sensors = ShowMonitors(car, 1, "readinessOxygenSensorTestControl") as OxygenSensors;
                ListView list = Field<ListView>(sensors, "OxygenSensorsListView");
                CarScreens.WaitFor(() => list.Items.Count >= 3);
                Assert.Contains("0.45", Column(list, 1));
                Assert.Contains("0.256", Column(list, 3));
                Assert.All(list.Items.Cast<ListViewItem>(), item => Assert.NotNull(item.Group));
                // The grid beside the diagram: each result by its sensor and test, with its pass or fail icon.
                DataGridView grid = Field<DataGridView>(sensors, "OxygenSensorsDataGridView");
                Assert.Contains("Bank 1 - Sensor 1: Rich to lean sensor threshold voltage", grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[0].Value));
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), row => Assert.IsAssignableFrom<System.Drawing.Image>(row.Cells[1].Value));

                string saved = Path.Combine(folder, "sensors.s05");
                Dialogs.Run(() => Click(sensors, "ToolStripButtonSave_Click"), path: saved);
                string html = Path.Combine(folder, "sensors.html");
                Dialogs.Run(() => Click(sensors, "ToolStripButtonExport_Click"), path: html);
                Assert.Contains("0.45", File.ReadAllText(html));

                car.Context.ScanTool.Disconnect();
                Application.DoEvents();
                list.Items.Clear();
                Dialogs.Run(() => Click(sensors, "ToolStripButtonLoad_Click"), path: saved);
                CarScreens.WaitFor(() => list.Items.Count >= 3);
                Assert.Contains("0.45", Column(list, 1));
                Assert.Empty(car.Errors);
            }
        }

        [Fact]
        public void OnBoardMonitoringResultsAreReadAfterTheWarningSavedOpenedAndExported()
        {
            using (CarScreens car = new CarScreens(folder))
            {
                car.Connect();
                OnBoardMonitoring monitoring = null;
                ListView list = null;
                // The engine runs: the warning comes first, and its Yes starts the read.
                int warnings = 0;
                Dialogs.Answer(form => { warnings++; form.DialogResult = DialogResult.Yes; }, () =>
                {
                    monitoring = ShowMonitors(car, 2, "readinessTestControl") as OnBoardMonitoring;
                    list = Field<ListView>(monitoring, "dtcListView");
                    CarScreens.WaitFor(() => list.Items.Count == 5);
                });
                Assert.Equal(1, warnings);

                string saved = Path.Combine(folder, "results.xml");
                Dialogs.Run(() => Click(monitoring, "OnSaveRetrievedData"), path: saved);
                string html = Path.Combine(folder, "results.html");
                Dialogs.Run(() => Click(monitoring, "OnExportData"), path: html);
                Assert.Contains(Column(list, 0)[0], File.ReadAllText(html));

                string[] names = Column(list, 0);
                car.Context.ScanTool.Disconnect();
                Application.DoEvents();
                list.Items.Clear();
                Dialogs.Run(() => Click(monitoring, "OnLoadRetrievedData"), path: saved);
                Assert.Equal(names, Column(list, 0));
                Assert.Empty(car.Errors);
            }
        }

        private static T Tab<T>(LogsPage page, string tab) where T : Control
        {
            TabControl tabs = Field<TabControl>(page, "tabLogsMain");
            tabs.SelectedTab = Field<TabPage>(page, tab);
            page.SetPageActiveAsync(true).Wait();
            return Find<T>(tabs.SelectedTab);
        }

        [Fact]
        public void FuelAnalysisShowsTheFuelRateAndTheTripTotals()
        {
            using (CarScreens car = new CarScreens(folder))
            {
                LogsPage page = car.Show(new LogsPage(car.Context));
                FuelAnalysis analysis = Tab<FuelAnalysis>(page, "tpFuelAnalysis");
                DigitalDisplay fuelRate = Field<DigitalDisplay>(Field<FuelEfficiencyDisplay>(analysis, "fuelEfficiencyDisplay"), "fuelRateDisplay");
                TripDisplay trip = Field<TripDisplay>(analysis, "tripDisplay");
                DigitalDisplay distance = Field<DigitalDisplay>(trip, "TripDistanceDisplay");
                DigitalDisplay fuel = Field<DigitalDisplay>(trip, "TotalFuelDisplay");
                car.Connect();
                CarScreens.WaitFor(() => double.Parse(fuelRate.Text) > 0 && double.Parse(distance.Text) > 0 && double.Parse(fuel.Text) > 0);

                // Reset asks first; Yes starts the trip again from nothing (once the monitor has
                // stopped, so no reading arrives after it).
                car.Context.PidMonitor.Shutdown();
                Dialogs.Run(() => Click(trip, "ResetTripButton_Click"), DialogResult.Yes);
                Assert.Equal(0, car.Context.FuelCalculator.TripMeters.ActiveTripMeter.TotalDistance);
                Assert.Empty(car.Errors);
            }
        }

        [Fact]
        public void StatisticsShowTheMeanMinimumAndMaximumOfThePolledPids()
        {
            using (CarScreens car = new CarScreens(folder))
            {
                LogsPage page = car.Show(new LogsPage(car.Context));
                Statistics statistics = Tab<Statistics>(page, "tpStatistics");
                DataGridView grid = Field<DataGridView>(statistics, "grid");
                car.Connect();
                // The fuel calculator's speed and air flow are polled while connected.
                CarScreens.WaitFor(() => grid.Rows.Count == 2 && grid.Rows.Cast<DataGridViewRow>().All(row => (string)row.Cells[1].Value != string.Empty));
                foreach (DataGridViewRow row in grid.Rows)
                {
                    double mean = double.Parse((string)row.Cells[1].Value), minimum = double.Parse((string)row.Cells[2].Value), maximum = double.Parse((string)row.Cells[3].Value);
                    Assert.InRange(mean, minimum, maximum);
                }
                Assert.Contains(PID.SAE.VehicleSpeed.Description, grid.Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells[0].Value));

                Assert.Empty(car.Errors);
            }
        }

        [Fact]
        public void ASensorCalibrationCorrectsTheReadingsAndIsSavedAndOpened()
        {
            string saved = Path.Combine(folder, "coolant.cal");
            using (CarScreens car = new CarScreens(folder))
            {
                car.Connect();
                // As MainForm: created and initialized once, then shown from the Tools menu.
                SensorCalibration calibration = new SensorCalibration();
                calibration.Initialize(car.Context);
                car.Show(calibration);
                Click(calibration, "OnNewMenuItemClick");
                Assert.EndsWith(WelmeBex.OBD2.Applications.Properties.Resources.DefaultCalFileName, Field<TextBox>(calibration, "activeFileNameBox").Text);

                // Add the coolant temperature through the PID picker (the search box losing the
                // focus as the dialog closes refills the list).
                Dialogs.Answer(form =>
                {
                    ListBox list = Field<SearchableListBox>(Find<PIDSelector>(form), "searchableListBox1").UnderlyingListBox;
                    list.SelectedItem = list.Items.Cast<object>().First(item => Equals(item, PID.SAE.EngineCoolantTemperature));
                    form.DialogResult = DialogResult.OK;
                }, () => Click(calibration, "OnAddToolStripButtonClick"));
                DataGridView grid = Field<DataGridView>(calibration, "gridData");
                Assert.Equal(1, grid.Rows.Count);

                // The sensor reads 88 where the true value is 90.
                grid.Rows[0].Cells["rawValueColumn"].Value = 88.0;
                grid.Rows[0].Cells["calValueColumn"].Value = 90.0;
                grid.EndEdit();
                ToolStripMenuItem enabled = Field<ToolStripMenuItem>(calibration, "CalibrationEnabledToolStripMenuItem");
                enabled.Checked = true;
                Click(calibration, "OnCalibrationEnabledToolStripMenuItemClick");
                Assert.All(car.Context.ScanTool.ReadPID(PID.SAE.EngineCoolantTemperature), reading => Assert.Equal(90, reading.Value, 3));

                Dialogs.Run(() => Click(calibration, "OnSaveMenuItemClick"), path: saved);
                Click(calibration, "OnNewMenuItemClick");
                Assert.Equal(0, grid.Rows.Count);
                Assert.All(car.Context.ScanTool.ReadPID(PID.SAE.EngineCoolantTemperature), reading => Assert.Equal(88, reading.Value, 3));

                Dialogs.Run(() => Click(calibration, "OnOpenMenuItemClick"), path: saved);
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(saved, Field<TextBox>(calibration, "activeFileNameBox").Text);
                Assert.All(car.Context.ScanTool.ReadPID(PID.SAE.EngineCoolantTemperature), reading => Assert.Equal(90, reading.Value, 3));
                Assert.True(calibration.ValidateCloseOnOK());
            }

            // A new start: closed with OK, the calibration comes back on, with its table.
            using (CarScreens car = new CarScreens(folder))
            {
                SensorCalibration calibration = new SensorCalibration();
                calibration.Initialize(car.Context);
                car.Show(calibration);
                Assert.True(car.Context.ScanTool.CalibrationEnabled);
                Assert.Equal(1, Field<DataGridView>(calibration, "gridData").Rows.Count);
                Assert.Equal(saved, Field<TextBox>(calibration, "activeFileNameBox").Text);
            }
        }

        [Fact]
        public void OpeningAFileThatIsNoCalibrationSaysSoAndKeepsTheTable()
        {
            string saved = Path.Combine(folder, "coolant.cal"), preferences = Path.Combine(folder, "preferences.xml");
            PIDCalibrationTable table = new PIDCalibrationTable(saved);
            table.SetCalEntry(PID.SAE.EngineCoolantTemperature, 88, 90);
            table.Save(saved);
            using (CarScreens car = new CarScreens(folder))
            {
                SensorCalibration calibration = new SensorCalibration();
                calibration.Initialize(car.Context);
                car.Show(calibration);
                Dialogs.Run(() => Click(calibration, "OnOpenMenuItemClick"), path: saved);
                car.Context.Preferences.Save(preferences);
                int messages = 0;
                Dialogs.Answer(form =>
                {
                    if (Dialogs.IsMessageBox(form))
                    {
                        messages++;
                        form.DialogResult = DialogResult.OK;
                    }
                    else
                        Dialogs.ChooseFile(form, preferences);
                }, () => Click(calibration, "OnOpenMenuItemClick"));
                Assert.Equal(1, messages);
                Assert.Equal(1, Field<DataGridView>(calibration, "gridData").Rows.Count);
                Assert.Equal(saved, Field<TextBox>(calibration, "activeFileNameBox").Text);
            }
        }

        [Fact]
        public void AUserDefinedPidIsTestReadInItsEditorAndStored()
        {
            using (CarScreens car = new CarScreens(folder))
            {
                UserPIDManager.Initialize(folder);
                car.Connect();
                string name = "Rpm" + Guid.NewGuid().ToString("N").Substring(0, 8);
                string result = null;
                using (UserDefinedPIDViewer viewer = car.Show(new UserDefinedPIDViewer(car.Context)))
                {
                    Dialogs.Answer(form =>
                    {
                        AdvancedUserPIDEditor editor = Find<AdvancedUserPIDEditor>(form);
                        if (editor == null)
                        {
                            form.DialogResult = DialogResult.OK;
                            return;
                        }
                        Field<TextBox>(editor, "txtName").Text = name;
                        Field<TextBox>(editor, "txbManufacturer").Text = "Test";
                        Field<TextBox>(editor, "txtOBD2Mode").Text = "01";
                        Field<TextBox>(editor, "txtPIDNumber").Text = "0C";
                        Field<TextBox>(editor, "tbFormula").Text = "(A*256+B)/4";
                        Field<TextBox>(editor, "txtMetricUnits").Text = "rpm";
                        Field<TextBox>(editor, "txtEnglishUnits").Text = "rpm";
                        Field<TextBox>(editor, "txtMinimum").Text = "0";
                        Field<TextBox>(editor, "txtMaximum").Text = "8000";
                        Field<TextBox>(editor, "txtScaleFactor").Text = "1";
                        Field<TextBox>(editor, "txtOffset").Text = "0";
                        Field<ComboBox>(editor, "cbReceiveDataOffset").SelectedIndex = 0;
                        Field<ComboBox>(editor, "cbUpdatePriority").SelectedIndex = 0;
                        Click(editor, "buttonTest_Click");
                        Label test = Field<Label>(editor, "testResult");
                        CarScreens.WaitFor(() => Field<Button>(editor, "buttonTest").Enabled && test.Text.Length > 0);
                        result = test.Text;
                        form.DialogResult = DialogResult.OK;
                    }, () => Click(viewer, "OnAddItem"));
                }
                double rpm = double.Parse(System.Text.RegularExpressions.Regex.Match(result, @"\d+(\.\d+)?").Value);
                Assert.InRange(rpm, 750, 3200);
                UserPID stored = UserPIDManager.GetPIDByName(name);
                Assert.IsType<AdvancedUserPID>(stored);
                Assert.InRange(car.Context.ScanTool.ReadPID(stored).Single().Value, 750, 3200);
                Assert.Empty(car.Errors);
            }
        }

        [Fact]
        public void OxygenSensorTestsAreNotOfferedOnCan()
        {
            using (CarScreens car = new CarScreens(folder))
            {
                car.Connect();
                OxygenSensors sensors = ShowMonitors(car, 1, "readinessOxygenSensorTestControl") as OxygenSensors;
                Application.DoEvents();
                Assert.False(Field<ToolStripButton>(sensors, "toolStripButtonRefresh").Enabled);
                Assert.Null(Field<object>(sensors, "retrievedData"));
                Assert.Empty(car.Errors);
            }
        }

        [Fact]
        public void OpeningAFileThatIsNoOxygenSensorResultSaysSo()
        {
            string other = Path.Combine(folder, "other.s05");
            File.WriteAllText(other, "<?xml version=\"1.0\"?><Other />");
            using (CarScreens car = new CarScreens(folder))
            {
                OxygenSensors sensors = ShowMonitors(car, 1, "readinessOxygenSensorTestControl") as OxygenSensors;
                Dialogs.Run(() => Click(sensors, "ToolStripButtonLoad_Click"), path: other);
                Assert.Equal(WelmeBex.Resources.General.Strings.OxygenSensorDataNotAvailableText, Field<ToolStripLabel>(sensors, "toolStripStatusLabelMessage").Text);
                Assert.False(Field<ToolStripButton>(sensors, "toolStripButtonSave").Enabled);
                Assert.Empty(car.Errors);
            }
        }

        [Fact]
        public void TheOnBoardMonitoringWarningDecidesTheReadAndCanBeTurnedOff()
        {
            using (CarScreens car = new CarScreens(folder))
            {
                car.Connect();
                OnBoardMonitoring monitoring = null;
                // No: nothing is read.
                int refused = 0;
                Dialogs.Answer(form => { refused++; form.DialogResult = DialogResult.No; }, () =>
                {
                    monitoring = ShowMonitors(car, 2, "readinessTestControl") as OnBoardMonitoring;
                    CarScreens.WaitFor(() => refused == 1 && Application.OpenForms.Count == 1);
                });
                ListView list = Field<ListView>(monitoring, "dtcListView");
                Assert.Equal(0, list.Items.Count);

                // Yes with "don't show again": read, and the next read asks nothing.
                Dialogs.Answer(form =>
                {
                    Field<CheckBox>(Find<WelmeBex.Controls.DisclaimerDisplay>(form), "doNotShowAgaincheckBox").Checked = true;
                    form.DialogResult = DialogResult.Yes;
                }, () =>
                {
                    Click(monitoring, "OnUpdateData");
                    CarScreens.WaitFor(() => list.Items.Count == 5);
                });
                Assert.False(car.Context.Preferences.General.ShowWarningOnBoardMonitoringPage);
                list.Items.Clear();
                int asked = 0;
                Dialogs.Answer(form => { asked++; form.DialogResult = DialogResult.Yes; }, () =>
                {
                    Click(monitoring, "OnUpdateData");
                    CarScreens.WaitFor(() => list.Items.Count == 5);
                });
                Assert.Equal(0, asked);
                Assert.Empty(car.Errors);
            }
        }

        [Fact]
        public void RawDataHidesThePollingTrafficOffItsTabWhenAskedAndPauses()
        {
            using (CarScreens car = new CarScreens(folder))
            {
                DiagnosticsPage page = car.Show(new DiagnosticsPage(car.Context));
                RawDataDisplay raw = Field<RawDataDisplay>(page, "rawDataPage");
                RichTextBox log = Field<RichTextBox>(raw, "rtbLog");
                car.Connect();
                car.Context.Preferences.General.PollingPIDsEnabled = true;
                // The toolbar's check: traffic shows only while the tab is active.
                Field<ToolStripButton>(raw, "bClear").PerformClick();
                Assert.True(car.Context.Preferences.General.ShowDeviceTrafficWhenPageActive);
                Click(raw, "bNew_Click");
                car.Context.ScanTool.ReadPID(PID.SAE.EngineCoolantTemperature);
                Application.DoEvents();
                Assert.DoesNotContain("0105", log.Text);

                Field<TabControl>(page, "tabControl1").SelectedTab = Field<TabPage>(page, "tabRaw");
                page.SetPageActiveAsync(true).Wait();
                car.Context.ScanTool.ReadPID(PID.SAE.EngineCoolantTemperature);
                CarScreens.WaitFor(() => log.Text.Contains("0105"));

                // Paused, nothing more is shown; the traffic is still kept for the file.
                Field<ToolStripButton>(raw, "bPause").PerformClick();
                Click(raw, "bNew_Click");
                car.Context.ScanTool.ReadPID(PID.SAE.EngineRPM);
                Application.DoEvents();
                Assert.DoesNotContain("010C", log.Text);
                string saved = Path.Combine(folder, "traffic.txt");
                Dialogs.Run(() => Click(raw, "bSave_Click"), path: saved);
                Assert.Contains(File.ReadAllLines(saved), line => line.Contains("010C"));
                Assert.Empty(car.Errors);
            }
        }

        [Fact]
        public void ThePidGridSortsByNameOrDescriptionAndTurnsTheOrderOnASecondClick()
        {
            using (CarScreens car = new CarScreens(folder))
            {
                PIDMonitorData data = new PIDMonitorData();
                data.Initialize(car.Context);
                car.Show(data);
                BindingSource rows = Field<BindingSource>(data, "fulePIDResponses");
                foreach (string row in new[] { "Bz", "Cx", "Ay" })
                {
                    System.Xml.XmlDocument document = new System.Xml.XmlDocument();
                    document.LoadXml("<Row><Name>" + row[0] + "</Name><Description>" + row[1] + "</Description></Row>");
                    rows.Add(DataGridMeasurement.FromXml(document.DocumentElement, System.Globalization.CultureInfo.InvariantCulture, car.Context.ScanTool));
                }
                Func<string> names = () => string.Concat(rows.Cast<DataGridMeasurement>().Select(row => row.Name));
                Action<int> header = column => Call(data, "DataGrid_ColumnHeaderMouseClick", data, new DataGridViewCellMouseEventArgs(column, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));

                header(0);
                Assert.Equal("ABC", names());
                header(0);
                Assert.Equal("CBA", names());
                header(1);
                Assert.Equal("BAC", names());
                Assert.Empty(car.Errors);
            }
        }

        [Fact]
        public void ClosingTheCalibrationAsksToSaveAModifiedTable()
        {
            using (CarScreens car = new CarScreens(folder))
            {
                SensorCalibration calibration = new SensorCalibration();
                calibration.Initialize(car.Context);
                car.Show(calibration);
                string file = Path.Combine(folder, "table.cal");
                PIDCalibrationTable table = new PIDCalibrationTable(file);
                table.SetCalEntry(PID.SAE.EngineCoolantTemperature, 88, 90);
                car.Context.ScanTool.CalibrationTable = table;

                bool closes = true;
                Dialogs.Run(() => closes = calibration.ValidateCloseOnOK(), DialogResult.Cancel);
                Assert.False(closes);
                Dialogs.Run(() => closes = calibration.ValidateCloseOnOK(), DialogResult.No);
                Assert.True(closes);
                Assert.False(File.Exists(file));

                // Yes saves it: to a file of the user's choice while it has none yet.
                Dialogs.Run(() => closes = calibration.ValidateCloseOnOK(), DialogResult.Yes, file);
                Assert.True(closes);
                Assert.True(File.Exists(file));
                Assert.Equal(90, PIDCalibrationTable.Load(file).Find(PID.SAE.EngineCoolantTemperature).CalibratedValue, 3);
            }
        }
    }
}
