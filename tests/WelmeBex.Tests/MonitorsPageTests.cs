using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using App.Options;
using WelmeBex.OBD2;
using WelmeBex.Resources.General;
using WelmeBex.Utilities;
using WelmeBex.Utilities.Logging;
using Xunit;

namespace WelmeBex.Tests
{
    /// <summary>
    /// App.Options screens run in the program's host (App.Options.ServiceHost), its scan tool
    /// connected to the adapter stand-in (stubs/adapter, example car stubs/adapter/car.txt).
    /// </summary>
    public abstract class HostedScreensTestBase : IDisposable
    {
        protected const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        protected static readonly Assembly Program = typeof(IHostContext).Assembly;

        protected readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        protected readonly List<Exception> errors = new List<Exception>();
        private AdapterStandIn adapter;

        private static readonly FieldInfo Marshal = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", Members);
        private readonly Control marshal = new Control();
        private readonly object previousMarshal = Marshal?.GetValue(null);

        protected HostedScreensTestBase()
        {
            Directory.CreateDirectory(folder);
            // Mono hands the screens' UI continuations to one control of the process
            // (WindowsFormsSynchronizationContext.invoke_control): here, one of this test's thread.
            marshal.CreateControl();
            Marshal?.SetValue(null, marshal);
        }

        public void Dispose()
        {
            Marshal?.SetValue(null, previousMarshal);
            marshal.Dispose();
            adapter?.Dispose();
            Directory.Delete(folder, true);
        }

        private sealed class StatusLog : IStatusLog
        {
            private readonly List<Exception> errors;

            public StatusLog(List<Exception> errors)
            {
                this.errors = errors;
            }

            public void LogError(Exception ex)
            {
                errors.Add(ex);
            }

            public void AddMessage(string message)
            {
            }

            public void AddDebugMessage(string message)
            {
            }
        }

        private sealed class ErrorNotifier : IErrorNotifier
        {
            private readonly List<Exception> errors;

            public ErrorNotifier(List<Exception> errors)
            {
                this.errors = errors;
            }

            public string ErrorMessage { set { } }

            public void DisplayError(Exception ex)
            {
                errors.Add(ex);
            }

            public void ClearError()
            {
            }
        }

        protected sealed class Analytics : Hosting.IAnalytics
        {
            public List<string> Pages { get; } = new List<string>();

            public bool IsEnabled => false;

            public void Flush()
            {
            }

            public void TrackVehicle(string kind, WelmeBex.Utilities.VehicleManagement.Vehicle vehicle)
            {
            }

            public void TrackEvent(string name, IDictionary<string, string> properties = null)
            {
            }

            public void TrackPage(string name)
            {
                Pages.Add(name);
            }
        }

        protected readonly Analytics analytics = new Analytics();

        /// <summary>
        /// The program's host (App.Options.ServiceHost) over a scan tool connected to the adapter
        /// stand-in, with the licence loaded as the program loads it at start (none: unlicensed).
        /// </summary>
        protected IHostContext NewHost(bool connect)
        {
            Type syncClient = Program.GetType("Client.SyncClient", true);
            object client = syncClient.GetProperty("IsValid", Members | BindingFlags.DeclaredOnly).GetValue(null);
            Run((Task)Program.GetType("Licensing.UpdateClient", true).GetMethod("LoadAsync", Members, null, Type.EmptyTypes, null).Invoke(client, null));

            DebugLogger logger = new DebugLogger(new MessageLog(), folder, "Test", "1.0", "1.0");
            ScanTool tool = new ScanTool(logger);
            if (connect)
            {
                adapter = new AdapterStandIn();
                Connect(tool);
            }
            PIDMonitor monitor = new PIDMonitor(tool, logger);
            WelmeBex.OBD2.Applications.Preferences preferences = new WelmeBex.OBD2.Applications.Preferences(Path.Combine(folder, "preferences.xml"));
            preferences.General.ShowWarningMessage = false;
            preferences.General.ShowWarningOnBoardMonitoringPage = false;
            preferences.General.ShowWarningOnDiagnosticReportPage = false;
            ConstructorInfo constructor = Program.GetType("App.Options.ServiceHost", true).GetConstructors(Members).Single();
            object[] arguments = new object[constructor.GetParameters().Length];
            arguments[1] = preferences;
            arguments[2] = new ErrorNotifier(errors);
            arguments[3] = tool;
            arguments[4] = monitor;
            // As MainForm: the vehicle manager over the same scan tool and monitor.
            arguments[6] = Program.GetType("App.Options.VehicleManagement", true).GetConstructors(Members).Single()
                .Invoke(new object[] { tool, monitor, null, new StatusLog(errors) });
            arguments[11] = folder;
            arguments[12] = folder;
            arguments[16] = analytics;
            return (IHostContext)constructor.Invoke(arguments);
        }

        /// <summary>
        /// Connects as the program's connection workflow does, off the window's thread.
        /// </summary>
        protected void Connect(ScanTool tool)
        {
            Run(Task.Run(() => tool.Connect(new WifiSettings(IPAddress.Loopback, adapter.Port), CommunicationProtocol.Automatic)));
        }

        protected static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Members).GetValue(owner);
        }

        protected static object Call(object owner, string name, params object[] arguments)
        {
            return owner.GetType().GetMethod(name, Members).Invoke(owner, arguments);
        }

        protected static object CallStatic(string type, string name, params object[] arguments)
        {
            return Program.GetType(type, true).GetMethod(name, Members).Invoke(null, arguments);
        }

        protected static void LoadData(ConnectionPanel information, bool active)
        {
            Run((Task)Call(information, "LoadDataAsync", active));
        }

        /// <summary>
        /// Lets the task finish while the window messages run (its awaits come back through
        /// them), then passes on its failure.
        /// </summary>
        protected static void Run(Task task)
        {
            WaitFor(() => task.IsCompleted);
            task.Wait();
        }

        /// <summary>
        /// Runs the window messages (the screens' awaits come back through them) until the
        /// condition holds.
        /// </summary>
        protected static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(30), "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Shows the screen in a window, as the main window shows its pages.
        /// </summary>
        protected static Form Show(Control screen)
        {
            Form window = new Form();
            screen.Dock = DockStyle.Fill;
            window.Controls.Add(screen);
            window.Show();
            return window;
        }

        protected static void Choose(ToolStripComboBox standards, string name)
        {
            standards.SelectedItem = standards.Items.Cast<ReadinessStandard>().Single(standard => standard.Name == name);
        }
    }

    /// <summary>
    /// The Monitors page's own screens (App.Options.ReadinessPage): the readiness monitors with
    /// their I/M verdict, and the mode 09 vehicle information.
    /// </summary>
    public class MonitorsPageTests : HostedScreensTestBase
    {
        [Fact]
        public void ReadinessIsReadAndJudgedAgainstTheChosenStandard()
        {
            using (ReadinessMonitorControl readiness = new ReadinessMonitorControl())
            using (Show(readiness))
            {
                readiness.AttachContext(NewHost(true));
                ToolStripComboBox standards = Field<ToolStripComboBox>(readiness, "vehicleSelector");
                BindingSource rows = Field<BindingSource>(readiness, "readinessBindingSource");
                Label notice = Field<Label>(readiness, "noticeLabel");
                WaitFor(() => standards.Items.Count > 0);
                Choose(standards, "EPA 2001+");

                Field<ToolStripButton>(readiness, "refreshButton").PerformClick();
                WaitFor(() => rows.Count > 0);

                // The example car's engine module: MIL on, two stored codes, catalyst and EVAP
                // incomplete; EPA 2001+ allows one incomplete monitor, EPA 1996-2000 two.
                Assert.Empty(errors);
                MonitorStatusView catalyst = rows.Cast<MonitorStatusView>().Single(row => row.Name == "Catalyst");
                Assert.True(catalyst.IsAvailable);
                Assert.False(catalyst.IsComplete);
                Assert.Equal(Strings.IncompleteText, catalyst.Status);
                Assert.Equal(Strings.ReadinessVehicleNotReady, notice.Text);

                Choose(standards, "EPA 1996-2000");
                WaitFor(() => notice.Text == Strings.ReadinessVehicleReady);
            }
        }

        [Fact]
        public void TheMonitorsPageReadsTheTabItShowsOnly()
        {
            using (ReadinessPage page = new ReadinessPage(NewHost(true)))
            using (Show(page))
            {
                TabControl tabs = Field<TabControl>(page, "_tabControlMain");
                WelmeBex.OBD2.Applications.OxygenSensors oxygen = Field<WelmeBex.OBD2.Applications.OxygenSensors>(page, "readinessOxygenSensorTestControl");
                WelmeBex.OBD2.Applications.OnBoardMonitoring monitoring = Field<WelmeBex.OBD2.Applications.OnBoardMonitoring>(page, "readinessTestControl");
                BindingSource readiness = Field<BindingSource>(Field<ReadinessMonitorControl>(page, "readinessMonitorTestControl"), "readinessBindingSource");
                BindingSource information = Field<BindingSource>(Field<ConnectionPanel>(page, "vehicleInformationControl"), "ecuDetailBindingSource");

                // The page turning active reads the monitor tests, its first tab.
                Run(page.SetPageActiveAsync(true));
                WaitFor(() => readiness.Count > 0);
                Assert.False(oxygen.PageActive);
                Assert.Equal(0, information.Count);

                // Another tab is told it is active, the others that they are not.
                tabs.SelectedIndex = 2;
                WaitFor(() => monitoring.PageActive);
                Assert.False(oxygen.PageActive);
                tabs.SelectedIndex = 3;
                WaitFor(() => information.Count > 0);
                Assert.False(monitoring.PageActive);
                Assert.Empty(errors);
                // Each tab change is counted as a page view.
                Assert.Equal(2, analytics.Pages.Count);
            }
        }

        [Fact]
        public void ConnectingWhileTheReadinessTabIsShownReadsIt()
        {
            IHostContext host = NewHost(true);
            host.ScanTool.Disconnect();
            using (ReadinessPage page = new ReadinessPage(host))
            using (Show(page))
            {
                BindingSource readiness = Field<BindingSource>(Field<ReadinessMonitorControl>(page, "readinessMonitorTestControl"), "readinessBindingSource");
                Run(page.SetPageActiveAsync(true));
                Assert.Equal(0, readiness.Count);

                Connect(host.ScanTool);
                WaitFor(() => readiness.Count > 0);
                Assert.Empty(errors);
            }
        }

        [Fact]
        public void SavedReadinessOpensWithItsModulesAndVerdict()
        {
            string file = Path.Combine(folder, "readiness.xml");
            using (ReadinessMonitorControl readiness = new ReadinessMonitorControl())
            using (Show(readiness))
            {
                readiness.AttachContext(NewHost(true));
                Field<ToolStripButton>(readiness, "refreshButton").PerformClick();
                WaitFor(() => Field<BindingSource>(readiness, "readinessBindingSource").Count > 0);
                Call(readiness, "SaveXmlReport", file);
            }

            using (ReadinessMonitorControl readiness = new ReadinessMonitorControl())
            using (Show(readiness))
            {
                readiness.AttachContext(NewHost(false));
                ToolStripComboBox standards = Field<ToolStripComboBox>(readiness, "vehicleSelector");
                WaitFor(() => standards.Items.Count > 0);
                Choose(standards, "EPA 2001+");
                MonitorStatus opened = (MonitorStatus)Call(readiness, "LoadXmlStatus", file);
                readiness.GetType().GetField("monitorStatus", Members).SetValue(readiness, opened);
                Run((Task)Call(readiness, "LoadStatusAsync"));

                ModuleReadiness module = Assert.Single(opened);
                Assert.Equal("7E8", module.Ecu);
                Assert.True(opened.IsMilOn());
                Assert.Equal(2, opened.GetTroubleCodeCount());
                Assert.Contains(Field<BindingSource>(readiness, "readinessBindingSource").Cast<MonitorStatusView>(), row => row.Name == "Evaporative system" && !row.IsComplete);
                Assert.Equal(Strings.ReadinessVehicleNotReady, Field<Label>(readiness, "noticeLabel").Text);
                Assert.True(Field<ToolStripButton>(readiness, "saveButton").Enabled);
            }
        }

        [Fact]
        public void VehicleInformationIsReadSavedAndOpened()
        {
            string file = Path.Combine(folder, "mode9.xml");
            using (ConnectionPanel information = new ConnectionPanel())
            using (Show(information))
            {
                information.Initialize(NewHost(true));
                BindingSource details = Field<BindingSource>(information, "ecuDetailBindingSource");

                // The tab turning active reads once per connection.
                LoadData(information, true);
                WaitFor(() => details.Count > 0);

                Assert.Empty(errors);
                Assert.Equal("JTDKB20U293123456", ((DetailRow)details[0]).Value);
                Assert.Contains(details.Cast<DetailRow>(), row => row.Value == "TCM7715B");
                Assert.Contains(details.Cast<DetailRow>(), row => row.Value == "1791BC82");
                Assert.Contains(Field<BindingSource>(information, "countersBindingSource").Cast<CounterRow>(), row => row.Ecu == "7E8" && row.Description == "OBDCOND");
                Assert.Contains(Field<BindingSource>(information, "infoTypesBindingSource").Cast<InfoTypeRow>(), row => row.InfoTypeNumber == "0A" && row.Value == "TCM-TransmisCtrl");
                // The info-types grid shows each row's cells in its columns.
                Assert.Contains(Field<DataGridView>(information, "infoTypesGrid").Rows.Cast<DataGridViewRow>(), row => (string)row.Cells[1].Value == "0A" && (string)row.Cells[3].Value == "TCM-TransmisCtrl");
                Call(information, "SaveReportXml", file);

                // Opening a file with no mode 09 data empties the grid without an error.
                Call(information, "FillDetails", (object)null);
                Assert.Empty(errors);
                Assert.Equal(0, details.Count);
            }

            using (ConnectionPanel information = new ConnectionPanel())
            using (Show(information))
            {
                information.Initialize(NewHost(false));
                Service09Results opened = (Service09Results)Call(information, "LoadReportXml", file);

                Assert.Equal("JTDKB20U293123456", opened.VehicleInformation.VehicleIdentificationNumber);
                Assert.Equal(new[] { "34715300", "A3G2B000", "TCM7715B" }, opened.VehicleInformation.CalibrationIds.Select(value => value.Value));
                Assert.Equal("7E9", opened.VehicleInformation.ECUNames.Single(value => value.Value == "TCM-TransmisCtrl").ECU);
                Assert.NotEmpty(opened.TrackingCounters);
            }
        }

        [Fact]
        public void TheVehicleInformationIsReadOncePerConnection()
        {
            using (ConnectionPanel information = new ConnectionPanel())
            using (Show(information))
            {
                IHostContext host = NewHost(true);
                information.Initialize(host);
                LoadData(information, true);
                WaitFor(() => Field<BindingSource>(information, "ecuDetailBindingSource").Count > 0);
                object first = Field<object>(information, "report");

                // Leaving and showing the tab again on the same connection keeps what was read.
                LoadData(information, false);
                LoadData(information, true);
                Assert.Same(first, Field<object>(information, "report"));

                // A new connection (perhaps another vehicle) is read again.
                host.ScanTool.Disconnect();
                Connect(host.ScanTool);
                LoadData(information, false);
                LoadData(information, true);
                WaitFor(() => !ReferenceEquals(first, Field<object>(information, "report")));
            }
        }

        [Fact]
        public void TheStandardEditorReadsBackWhatItIsGivenAndRefusesAnUnknownCount()
        {
            using (MonitorOptionsPanel editor = new MonitorOptionsPanel())
            {
                PropertyInfo options = typeof(MonitorOptionsPanel).GetProperty("Options", Members);
                ReadinessStandard standard = new ReadinessStandard("CA", "Fresno", "2005", true, false, true, false, true, false, 3);
                options.SetValue(editor, standard);
                ReadinessStandard edited = (ReadinessStandard)options.GetValue(editor);
                Assert.Equal(standard.Name, edited.Name);
                Assert.Equal(new[] { true, false, true, false, true, false }, new[] { edited.CatRequired, edited.EvapRequired, edited.SecAirRequired, edited.O2Required, edited.O2HeaterRequired, edited.EGRRequired });
                Assert.Equal(3, edited.AllowedNotComplete);

                Assert.ThrowsAny<Exception>(() => options.SetValue(editor, new ReadinessStandard("CA", string.Empty, "2005", false, false, false, false, false, false, 4)));
            }
        }

        [Fact]
        public void AnEditedStandardReplacesTheOneOfItsNameAndIsKeptInTheStandardsFile()
        {
            string file = Path.Combine(folder, "standards.xml");
            const string Store = "App.Options.SigningKeyStore";
            CallStatic(Store, "SetIMReadinessSigningKey", file);
            try
            {
                CallStatic(Store, "UpdateVehicle", new ReadinessStandard("NV", "Clark", "2010", false, false, false, false, false, false, 1));
                CallStatic(Store, "UpdateVehicle", new ReadinessStandard("NV", "Clark", "2010", true, false, false, false, false, false, 0));
                CallStatic(Store, "Save", file);
                ReadinessStandard kept = Assert.Single(EmissionsReadiness.ReadinessStandards, standard => standard.State == "NV");
                Assert.True(kept.CatRequired);

                // Without the diagnostic editor only the built-in standards are offered; with it
                // the file's come back.
                CallStatic(Store, "RemoveIMReadinessSigningKey");
                Assert.DoesNotContain(EmissionsReadiness.ReadinessStandards, standard => standard.IsCustom);
                CallStatic(Store, "SetIMReadinessSigningKey", file);
                Assert.Equal(0, ((Task<ReadinessStandard>)CallStatic(Store, "GetReadinessAsync", kept.Name)).Result.AllowedNotComplete);
            }
            finally
            {
                CallStatic(Store, "RemoveIMReadinessSigningKey");
            }
        }
    }
}
