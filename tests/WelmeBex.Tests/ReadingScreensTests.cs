using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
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

        [Fact]
        public void OxygenSensorTestsAreReadSavedOpenedAndExported()
        {
            // Mode 05 is answered before CAN: the car on ISO 9141-2.
            using (CarScreens car = new CarScreens(folder, text => text.Replace("protocol = 6", "protocol = 3")))
            {
                car.Connect();
                OxygenSensors sensors = car.Show(new OxygenSensors());
                sensors.Initialize(car.Context);
                sensors.PageActive = true;
                ListView list = Field<ListView>(sensors, "OxygenSensorsListView");
                CarScreens.WaitFor(() => list.Items.Count >= 3);
                Assert.Contains("0.45", Column(list, 1));
                Assert.Contains("0.256", Column(list, 3));
                Assert.All(list.Items.Cast<ListViewItem>(), item => Assert.NotNull(item.Group));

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
                Assert.Empty(car.Context.Errors);
            }
        }

        [Fact]
        public void OnBoardMonitoringResultsAreReadAfterTheWarningSavedOpenedAndExported()
        {
            using (CarScreens car = new CarScreens(folder))
            {
                car.Connect();
                OnBoardMonitoring monitoring = car.Show(new OnBoardMonitoring());
                monitoring.Initialize(car.Context);
                ListView list = Field<ListView>(monitoring, "dtcListView");
                // The engine runs: the warning comes first, and its Yes starts the read.
                int warnings = 0;
                Dialogs.Answer(form => { warnings++; form.DialogResult = DialogResult.Yes; }, () =>
                {
                    monitoring.PageActive = true;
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
                Assert.Empty(car.Context.Errors);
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

                // Reset asks first; Yes starts the trip again from nothing.
                Dialogs.Run(() => Click(trip, "ResetTripButton_Click"), DialogResult.Yes);
                Assert.Equal(0, car.Context.FuelCalculator.TripMeters.ActiveTripMeter.TotalDistance);
                Assert.Empty(car.Context.Errors);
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

                Assert.Empty(car.Context.Errors);
            }
        }

        [Fact]
        public void ASensorCalibrationCorrectsTheReadingsAndIsSavedAndOpened()
        {
            using (CarScreens car = new CarScreens(folder))
            {
                car.Connect();
                SensorCalibration calibration = car.Show(new SensorCalibration());
                calibration.Initialize(car.Context);
                Click(calibration, "OnNewMenuItemClick");

                // Add the coolant temperature through the PID picker.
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
                Assert.Equal(90, car.Context.ScanTool.ReadPID(PID.SAE.EngineCoolantTemperature).Single().Value, 3);

                string saved = Path.Combine(folder, "coolant.cal");
                Dialogs.Run(() => Click(calibration, "OnSaveMenuItemClick"), path: saved);
                Click(calibration, "OnNewMenuItemClick");
                Assert.Equal(0, grid.Rows.Count);
                Assert.Equal(88, car.Context.ScanTool.ReadPID(PID.SAE.EngineCoolantTemperature).Single().Value, 3);

                Dialogs.Run(() => Click(calibration, "OnOpenMenuItemClick"), path: saved);
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(90, car.Context.ScanTool.ReadPID(PID.SAE.EngineCoolantTemperature).Single().Value, 3);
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
                        Field<TextBox>(editor, "txtMaximum").Text = "8000";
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
                Assert.Empty(car.Context.Errors);
            }
        }
    }
}
