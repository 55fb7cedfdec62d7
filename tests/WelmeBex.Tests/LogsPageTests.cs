using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using WelmeBex.Interfaces.Plotting;
using WelmeBex.OBD2;
using WelmeBex.OBD2.Applications;
using WelmeBex.OBD2.Applications.Logs;
using WelmeBex.Utilities;
using WelmeBex.Utilities.Fuel;
using Xunit;
using static WelmeBex.Tests.Applications.DiagnosticsScreensTests;
using CollectionType = WelmeBex.Graphing.CollectionType;

namespace WelmeBex.Tests.Applications
{
    /// <summary>
    /// The Logs page's data maps, graphs and data log: their stores and the rules they run on.
    /// </summary>
    public class LogsPageTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public LogsPageTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private static void CallManager(string method, params object[] arguments)
        {
            typeof(DataMapConfigurationManager)
                .GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == method && m.GetParameters().Length == arguments.Length)
                .Invoke(null, arguments);
        }

        [Fact]
        public void DataMapsAddedEditedAndDeletedLeaveTheStoreAndItsNamesInStep()
        {
            DataMapConfiguration map = DataMapConfiguration.Default;
            map.Name = "Map" + Guid.NewGuid().ToString("N");
            DataMapConfigurationManager.EnsureUniqueName(map);
            CallManager("AddConfiguration", map);
            string path = (string)typeof(DataMapConfigurationManager).GetProperty("DataMapConfigurationPath", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            string file = Path.Combine(path, map.Name + "." + DataMapConfiguration.FileExtension);
            try
            {
                Assert.True(File.Exists(file));
                DataMapConfiguration loaded = DataMapConfiguration.Load(file);
                Assert.Equal(map.Name, loaded.Name);
                Assert.Equal(map.CellPrecision, loaded.CellPrecision);

                // Edit with a new name: the new one is saved, the old file deleted, the list updated.
                DataMapConfiguration edited = map.Clone();
                edited.Name = map.Name + "B";
                edited.Save();
                map.Delete();
                CallManager("ReplaceConfiguration", map, edited);
                Assert.False(DataMapConfigurationManager.DoesNameExist(map.Name));
                Assert.True(DataMapConfigurationManager.DoesNameExist(edited.Name));

                // Delete: file and list entry go.
                int count = DataMapConfigurationManager.NumberOfConfigurations;
                CallManager("RemoveConfiguration", edited);
                Assert.False(DataMapConfigurationManager.DoesNameExist(edited.Name));
                Assert.Equal(count - 1, DataMapConfigurationManager.NumberOfConfigurations);
                Assert.False(File.Exists(Path.Combine(path, edited.Name + "." + DataMapConfiguration.FileExtension)));
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// The Logs page as MainForm creates it, with its graphs and data maps joined as the
        /// licensed page joins them (behind the licence check that removes their tabs), the data
        /// maps shown and active.
        /// </summary>
        private static LogsPage LicensedPage(CarScreens car)
        {
            LogsPage page = car.Show(new LogsPage(car.Context));
            Field<GraphingPage>(page, "gp").Initialize(car.Context);
            Field<DataMaps>(page, "dm").Initialize(car.Context);
            TabControl tabs = Field<TabControl>(page, "tabLogsMain");
            tabs.TabPages.Add(Field<TabPage>(page, "tpDataMaps"));
            tabs.SelectedTab = Field<TabPage>(page, "tpDataMaps");
            page.SetPageActiveAsync(true).Wait();
            return page;
        }

        [Fact]
        public void TheDefaultDataMapFillsWithTheCalculatedFuelEconomy()
        {
            using (CarScreens car = new CarScreens(folder))
            {
                DataMapView view = Find<DataMapView>(LicensedPage(car));
                Assert.Equal(PID.SAE.FuelEconomyInstant, ((PIDLoggableItem)view.Configuration.CellItem).PID);
                DataGridView table = Field<DataGridView>(view, "dataMapTable");
                car.Connect();
                CarScreens.WaitFor(() => table.Rows.Cast<DataGridViewRow>().SelectMany(row => row.Cells.Cast<DataGridViewCell>()).Any(cell => cell.Value is double));
                Assert.Empty(car.Errors);
            }
        }

        [Fact]
        public void APlaybackWithTheGraphsAndDataMapsShownGivesThemTheRecordedVin()
        {
            using (CarScreens car = new CarScreens(folder))
            {
                LogsPage page = LicensedPage(car);
                int frames = 0;
                car.Context.PidMonitor.PIDFrameCompleted += (sender, e) => Interlocked.Increment(ref frames);
                car.Connect();
                car.Context.ScanTool.RecordData = true;
                CarScreens.WaitFor(() => frames >= 10);
                car.Context.ScanTool.RecordData = false;
                string log = Path.Combine(folder, "drive.tdl");
                car.Context.ScanTool.SaveRecordedData(log, true);
                car.Context.ScanTool.Disconnect();

                car.Context.PidMonitor.Playback.Play(log);
                CarScreens.WaitFor(() => Field<string>(Field<DataMaps>(page, "dm"), "_currentVIN") == "JTDKB20U293123456"
                    && Field<string>(Field<GraphingPage>(page, "gp"), "m_RDVIN") == "JTDKB20U293123456");
                CarScreens.WaitFor(() => !car.Context.PidMonitor.Playback.IsPlaybackActive);
                Assert.Empty(car.Errors);
            }
        }

        private static GraphConfiguration SpeedGraph(float window)
        {
            GraphConfiguration configuration = new GraphConfiguration();
            configuration.TimeWindow = window;
            configuration.AddItem(new GraphItem(new PIDLoggableItem(PID.SAE.VehicleSpeed), Color.Red));
            return configuration;
        }

        [Fact]
        public void ASingleGraphCollectionStopsOnceItsWindowIsFull()
        {
            GraphCollection collection = new GraphCollection(SpeedGraph(2), null);
            int changes = 0;
            collection.CollectionStateChanged += (sender, e) => changes++;
            collection.StartCollecting(CollectionType.Single, UnitSystem.Metric, "VIN1");
            Assert.True(collection.IsCollecting);

            DateTime start = new DateTime(2024, 1, 1, 12, 0, 0);
            for (int second = 0; second <= 3 && collection.IsCollecting; second++)
            {
                GraphItem choice;
                GraphData data = collection.GetGraphData(PID.SAE.VehicleSpeed, start.AddSeconds(second), out choice);
                Assert.NotNull(data);
                data.Add(start.AddSeconds(second), 50 + second);
                collection.AddGraphData(data);
            }

            Assert.False(collection.IsCollecting);
            Assert.Equal(2, changes);
            Assert.True(collection.ContainsData);

            // A PID no item graphs gets no series.
            GraphItem none;
            Assert.Null(collection.GetGraphData(PID.SAE.EngineRPM, start, out none));
        }

        [Fact]
        public void AGraphCollectionSavedIsReadBackWithItsSeries()
        {
            GraphCollection collection = new GraphCollection(SpeedGraph(60), null);
            collection.StartCollecting(CollectionType.Continuous, UnitSystem.Metric, "VIN2");
            DateTime start = new DateTime(2024, 1, 1, 12, 0, 0);
            GraphItem choice;
            GraphData data = collection.GetGraphData(PID.SAE.VehicleSpeed, start, out choice);
            data.YPlotLabel = new WelmeBex.Plotting.PlotLabel("Speed", "km/h");
            data.Add(start, 10);
            data.Add(start.AddSeconds(1), 20);
            collection.StopCollecting();

            string file = Path.Combine(folder, "graphs.xml");
            collection.WriteGraphCollection(file);
            GraphCollection loaded = GraphCollection.ReadGraphCollection(file);

            Assert.Equal("VIN2", loaded.VIN);
            Assert.Equal(UnitSystem.Metric, loaded.UnitSystem);
            Assert.Equal(60f, loaded.Configuration.TimeWindow);
            KeyValuePair<GraphItem, GraphData> series = Assert.Single(loaded.GetPlottedData());
            Assert.Equal(2, series.Value.Count);
            Assert.True(series.Key.IsItem(PID.SAE.VehicleSpeed));
        }

        [Fact]
        public void TheDataLogWritesOneLinePerValueInTheChosenUnits()
        {
            CsvFile log = new CsvFile();
            log.UnitSystem = UnitSystem.Metric;
            Assert.True(log.IsEmpty);
            DateTime time = new DateTime(2024, 1, 1, 12, 0, 0, 500);
            log.UpdateEntry(FuelDisplayType.FuelRate, time, 1.0);
            Assert.False(log.IsEmpty);

            string file = Path.Combine(folder, "log.csv");
            log.Save(file);
            string[] lines = File.ReadAllLines(file);
            Assert.Equal(2, lines.Length);
            Assert.Equal("Time,Item,Value,Units", lines[0]);
            string[] fields = lines[1].Split(',');
            Assert.Equal("2024-01-01 12:00:00.500", fields[0]);
            Assert.Equal(FuelCalculator.ConvertFuelRateUnits(1.0, UnitSystem.Metric), double.Parse(fields[fields.Length - 2], CultureInfo.InvariantCulture));
            Assert.True(log.IsEmpty);
        }

        [Fact]
        public void LogFileNamesCarryTheDateAndHour()
        {
            string stamp = LogsPage.GetDateTimeStamp(new DateTime(2024, 3, 4, 5, 6, 7));
            Assert.Contains("2024-03-04-05", stamp);
            Assert.DoesNotContain("{", stamp);
        }
    }
}
