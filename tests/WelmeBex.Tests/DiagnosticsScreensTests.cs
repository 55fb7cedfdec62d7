using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelmeBex.OBD2;
using WelmeBex.OBD2.Applications;
using App.Options;
using WelmeBex.Controls.Common;
using WelmeBex.Interfaces;
using WelmeBex.Utilities;
using WelmeBex.Utilities.Fuel;
using WelmeBex.Utilities.Logging;
using Xunit;
using TroubleCodeStatus = Readiness.TroubleCodeStatus;

namespace WelmeBex.Tests.Applications
{
    /// <summary>
    /// The program's host (App.Options.ServiceHost) with the services MainForm creates and hands
    /// it, under a temporary folder; the adapter stand-in (stubs/adapter) with a car, which the
    /// host's scan tool joins over the Wi-Fi link; and a window the screens are shown in.
    /// </summary>
    internal sealed class CarScreens : IDisposable, IErrorNotifier, IStatusLog, Hosting.IAnalytics
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private readonly string folder;
        private readonly string carText;
        private readonly DebugLogger logger;
        private readonly Form window = new Form();
        private AdapterStandIn adapter;

        /// <param name="carChange">edits the example car's text (stubs/adapter/car.txt) first</param>
        public CarScreens(string folder, Func<string, string> carChange = null)
        {
            this.folder = folder;
            carText = (carChange ?? (text => text))(File.ReadAllText(AdapterStandIn.ExampleCar));

            // As Program.Main (the licence, none here: unlicensed), then MainForm's constructor.
            Assembly program = typeof(IHostContext).Assembly;
            object licence = program.GetType("Client.SyncClient", true).GetProperty("IsValid", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).GetValue(null);
            Task load = (Task)program.GetType("Licensing.UpdateClient", true).GetMethod("LoadAsync", Members, null, Type.EmptyTypes, null).Invoke(licence, null);
            WaitFor(() => load.IsCompleted);
            load.Wait();
            logger = new DebugLogger(new MessageLog(), folder, "Test", "1.0", "1.0");
            ScanTool scanTool = new ScanTool(logger);
            PIDMonitor pidMonitor = new PIDMonitor(scanTool, logger);
            FuelCalculator fuelCalculator = new FuelCalculator(pidMonitor, scanTool);
            object vehicleManagement = program.GetType("App.Options.VehicleManagement", true).GetConstructors(Members).Single()
                .Invoke(new object[] { scanTool, pidMonitor, fuelCalculator, this });
            DataLoggingPlayback playback = LivePidDataTests.NewPlayback(scanTool, pidMonitor, logger);
            object[] services = { null, new Preferences(Path.Combine(folder, "preferences.xml")), this, scanTool, pidMonitor, fuelCalculator,
                vehicleManagement, logger, null, playback, new MessageDispatcher(), folder, folder, null, null, null, this, null };
            Context = (IHostContext)program.GetType("App.Options.ServiceHost", true).GetConstructors(Members).Single().Invoke(services);

            window.Size = new System.Drawing.Size(900, 700);
        }

        public IHostContext Context { get; private set; }

        /// <summary>
        /// What the host's status bar was given to show.
        /// </summary>
        public List<Exception> Errors { get; } = new List<Exception>();

        /// <summary>
        /// Starts the stand-in with the car and connects on a worker, as the program's connection
        /// workflow (DocumentLoader) does, while the window's messages run.
        /// </summary>
        public void Connect()
        {
            if (adapter == null)
            {
                string carFile = Path.Combine(folder, "car.txt");
                File.WriteAllText(carFile, carText);
                adapter = new AdapterStandIn(carFile);
            }
            Task connect = Task.Run(() => Context.ScanTool.Connect(new WifiSettings(IPAddress.Loopback, adapter.Port), CommunicationProtocol.Automatic));
            WaitFor(() => connect.IsCompleted);
            connect.Wait();
        }

        /// <summary>
        /// Puts the screen in the window and shows it, so the screen's handles exist and the work
        /// its reads post back to the window's thread runs while the test waits.
        /// </summary>
        public T Show<T>(T screen) where T : Control
        {
            screen.Dock = DockStyle.Fill;
            window.Controls.Add(screen);
            window.Show();
            Application.DoEvents();
            return screen;
        }

        /// <summary>
        /// Runs the window's messages until the condition holds (at most 20 s).
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 20000)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condition());
        }

        public void Dispose()
        {
            window.Dispose();
            Context.PidMonitor.Shutdown();
            if (Context.ScanTool.Connected)
                Context.ScanTool.Disconnect();
            logger.Shutdown();
            if (adapter != null)
                adapter.Dispose();
        }

        string IErrorNotifier.ErrorMessage { set { } }

        void IErrorDisplay.DisplayError(Exception ex)
        {
            Errors.Add(ex);
        }

        void IErrorDisplay.ClearError()
        {
        }

        void IStatusLog.LogError(Exception ex)
        {
            Errors.Add(ex);
        }

        void IStatusLog.AddMessage(string message)
        {
        }

        void IStatusLog.AddDebugMessage(string message)
        {
        }

        bool Hosting.IAnalytics.IsEnabled => false;

        void Hosting.IAnalytics.Flush()
        {
        }

        void Hosting.IAnalytics.TrackVehicle(string kind, WelmeBex.Utilities.VehicleManagement.Vehicle vehicle)
        {
        }

        void Hosting.IAnalytics.TrackEvent(string name, IDictionary<string, string> properties)
        {
        }

        void Hosting.IAnalytics.TrackPage(string name)
        {
        }
    }

    /// <summary>
    /// Answers the modal windows that the code under test opens (message boxes, file dialogs, the
    /// program's popup dialogs) once each is shown, as a user would.
    /// </summary>
    internal static class Dialogs
    {
        public static void Answer(Action<Form> answer, Action run)
        {
            HashSet<Form> answered = new HashSet<Form>();
            // A timer, not Application.Idle: Mono raises no Idle in a dialog opened while
            // Application.DoEvents runs.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form.Modal && form.Visible && answered.Add(form))
                        {
                            answer(form);
                        }
                    }
                };
                timer.Start();
                run();
            }
        }

        public static bool IsMessageBox(Form form)
        {
            return form.GetType().Name == "MessageBoxForm";
        }

        /// <summary>
        /// Types the path into the file dialog's name box and presses its Open/Save button.
        /// </summary>
        public static void ChooseFile(Form form, string path)
        {
            const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
            FileDialog dialog = (FileDialog)form.GetType().GetField("owner", Private).GetValue(form);
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = path;
            ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog)).PerformClick();
        }

        /// <summary>
        /// Runs the handler while every message box is answered with the given button and every
        /// file dialog gets the given path.
        /// </summary>
        public static void Run(Action run, DialogResult messageBoxAnswer = DialogResult.Yes, string path = null)
        {
            Answer(form =>
            {
                if (IsMessageBox(form))
                    form.DialogResult = messageBoxAnswer;
                else if (form.GetType().Name == "DialogForm")
                    ChooseFile(form, path);
            }, run);
        }
    }

    /// <summary>
    /// The Diagnostics page's jobs, run through the page and its tabs as MainForm creates them,
    /// against the adapter stand-in.
    /// </summary>
    public class DiagnosticsScreensTests : IDisposable
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public DiagnosticsScreensTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        internal static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Private);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        internal static object Call(object owner, string method, params object[] arguments)
        {
            try
            {
                return owner.GetType().GetMethod(method, Private).Invoke(owner, arguments);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// The one control of the type among the control's descendants.
        /// </summary>
        internal static T Find<T>(Control control) where T : Control
        {
            foreach (Control child in control.Controls)
            {
                T found = child as T ?? Find<T>(child);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// A toolbar or menu handler, as its button calls it.
        /// </summary>
        internal static void Click(object owner, string handler)
        {
            Call(owner, handler, owner, EventArgs.Empty);
        }

        private static DiagnosticsPage ShowDiagnostics(CarScreens car, string tab)
        {
            DiagnosticsPage page = car.Show(new DiagnosticsPage(car.Context));
            TabControl tabs = Field<TabControl>(page, "tabControl1");
            tabs.SelectedTab = Field<TabPage>(page, tab);
            page.SetPageActiveAsync(true).Wait();
            return page;
        }

        private static string[] Codes(ListView list, string group)
        {
            return list.Groups[group].Items.Cast<ListViewItem>().Select(item => item.Text).OrderBy(code => code).ToArray();
        }

        [Fact]
        public void TroubleCodesAreReadByStatusWithTheirDetails()
        {
            using (CarScreens car = new CarScreens(folder))
            {
                car.Connect();
                DiagnosticsPage page = ShowDiagnostics(car, "tabCodes");
                TroubleCodesPage codes = Field<TroubleCodesPage>(page, "m_troubleCodesPage");
                ListView list = Field<ListView>(codes, "troubleCodesListView");
                CarScreens.WaitFor(() => list.Items.Count > 0);

                Assert.Equal(new[] { "P0301", "P0420" }, Codes(list, "Stored"));
                Assert.Equal(new[] { "P0171" }, Codes(list, "Pending"));
                Assert.Equal(new[] { "P0420" }, Codes(list, "Permanent"));

                ListViewItem pending = list.Groups["Pending"].Items[0];
                pending.Selected = true;
                Application.DoEvents();
                TextBox details = (TextBox)Field<TroubleCodeInformation>(codes, "troubleCodeInformation").Controls[0];
                Assert.Equal("P0171", details.Lines[0]);
                Assert.Empty(car.Errors);
            }
        }

        [Fact]
        public void ClearingTroubleCodesTakesTheConfirmationAndReadsThemAgain()
        {
            using (CarScreens car = new CarScreens(folder))
            {
                car.Connect();
                DiagnosticsPage page = ShowDiagnostics(car, "tabCodes");
                TroubleCodesPage codes = Field<TroubleCodesPage>(page, "m_troubleCodesPage");
                ListView list = Field<ListView>(codes, "troubleCodesListView");
                CarScreens.WaitFor(() => list.Items.Count > 0);

                // The engine runs: a warning, then the confirmation; No to either clears nothing.
                int asked = 0;
                Dialogs.Answer(form => { asked++; form.DialogResult = DialogResult.No; }, () => Click(codes, "OnClearTroubleCodesToolStripButtonClick"));
                Assert.Equal(1, asked);
                Assert.Equal(3, car.Context.ScanTool.ReadTroubleCodes().Codes.Count(code => code.Status != TroubleCodeStatus.Permanent));

                Dialogs.Answer(form => { asked++; form.DialogResult = DialogResult.Yes; }, () => Click(codes, "OnClearTroubleCodesToolStripButtonClick"));
                Assert.Equal(3, asked);
                CarScreens.WaitFor(() => list.Groups["Stored"].Items.Count == 0 && list.Items.Count > 0);
                Assert.Empty(Codes(list, "Pending"));
                Assert.Equal(new[] { "P0420" }, Codes(list, "Permanent"));
                Assert.Empty(car.Errors);
            }
        }

        [Fact]
        public void AClearOfTheCodesThatFailsShowsTheErrorAndLeavesTheBusyState()
        {
            using (CarScreens car = new CarScreens(folder))
            {
                // No adapter is connected, so the confirmed clear fails.
                TroubleCodeControl control = car.Show(new TroubleCodeControl());
                control.BindSession(car.Context);
                Dialogs.Run(() => Click(control, "OnClearClicked"));
                CarScreens.WaitFor(() => car.Errors.Count > 0);
                object busy = Field<object>(control, "busyIndicator");
                Assert.False((bool)busy.GetType().GetProperty("Running", Private).GetValue(busy));
                Assert.True(Field<ToolStripButton>(control, "clearButton").Enabled);
                Assert.True(Field<ToolStripButton>(control, "refreshButton").Enabled);
            }
        }

        [Fact]
        public void TroubleCodesAreSavedOpenedAgainAndExported()
        {
            using (CarScreens car = new CarScreens(folder))
            {
                car.Connect();
                DiagnosticsPage page = ShowDiagnostics(car, "tabCodes");
                TroubleCodesPage codes = Field<TroubleCodesPage>(page, "m_troubleCodesPage");
                ListView list = Field<ListView>(codes, "troubleCodesListView");
                CarScreens.WaitFor(() => list.Items.Count > 0);

                string saved = Path.Combine(folder, "codes.dtc");
                Dialogs.Run(() => Click(codes, "OnSaveTroubleCodesToolStripButtonClick"), path: saved);
                string html = Path.Combine(folder, "report.htm");
                Dialogs.Run(() => Click(codes, "OnSaveReportToolStripButtonClick"), path: html);
                string text = Path.Combine(folder, "report.txt");
                Dialogs.Run(() => Click(codes, "OnSaveReportToolStripButtonClick"), path: text);

                Assert.Contains("<html", File.ReadAllText(html), StringComparison.OrdinalIgnoreCase);
                Assert.Contains("P0171", File.ReadAllText(html));
                string[] report = File.ReadAllLines(text);
                Assert.Contains(report, line => line.StartsWith("P0301") && line.Contains("Stored"));
                Assert.Contains(report, line => line.StartsWith("P0171") && line.Contains("Pending"));

                car.Context.ScanTool.Disconnect();
                Application.DoEvents();
                list.Items.Clear();
                Dialogs.Run(() => Click(codes, "OnLoadTroubleCodesToolStripButtonClick"), path: saved);
                Assert.Equal(new[] { "P0301", "P0420" }, Codes(list, "Stored"));
                Assert.Equal(new[] { "P0171" }, Codes(list, "Pending"));
                Assert.Empty(car.Errors);
            }
        }

        [Fact]
        public void FreezeFrameIsReadSavedOpenedExportedAndCleared()
        {
            using (CarScreens car = new CarScreens(folder))
            {
                car.Connect();
                DiagnosticsPage page = ShowDiagnostics(car, "tabFreezeFrame");
                FreezeFrameDisplay frame = Field<FreezeFrameDisplay>(page, "m_freezeFramePage");
                BindingSource rows = Field<BindingSource>(frame, "m_bindingSource");
                CarScreens.WaitFor(() => rows.Count > 0);
                PIDDisplayItem rpm = rows.Cast<PIDDisplayItem>().Single(row => row.PIDResponse.PID == PID.SAE.EngineRPM);
                Assert.Equal(2140, rpm.PIDResponse.Value, 1);
                Assert.Equal(64, rows.Cast<PIDDisplayItem>().Single(row => row.PIDResponse.PID == PID.SAE.VehicleSpeed).PIDResponse.Value, 1);

                string saved = Path.Combine(folder, "frame.dff");
                Dialogs.Run(() => Click(frame, "OnSaveAs"), path: saved);
                string text = Path.Combine(folder, "frame.txt");
                Dialogs.Run(() => Click(frame, "OnSave"), path: text);
                string html = Path.Combine(folder, "frame.html");
                Dialogs.Run(() => Click(frame, "OnSave"), path: html);
                Assert.Contains(File.ReadAllLines(text), line => line.Contains(rpm.PIDNumber) && line.Contains(rpm.Value));
                Assert.Contains("<html", File.ReadAllText(html), StringComparison.OrdinalIgnoreCase);

                // Clearing the codes takes the freeze frame with them.
                Dialogs.Run(() => Click(frame, "OnClearData"));
                CarScreens.WaitFor(() => Field<ToolStripButton>(frame, "m_readValuesToolStripButton").Enabled);
                Assert.Equal(0, rows.Count);

                car.Context.ScanTool.Disconnect();
                Application.DoEvents();
                Dialogs.Run(() => Click(frame, "OnOpen"), path: saved);
                Assert.Equal(2140, rows.Cast<PIDDisplayItem>().Single(row => row.PIDResponse.PID == PID.SAE.EngineRPM).PIDResponse.Value, 1);
                Assert.Empty(car.Errors);
            }
        }

        private static PIDMeasurement Row(BindingSource rows, PID pid)
        {
            return rows.OfType<PIDMeasurement>().FirstOrDefault(row => row.PIDResponse.PID == pid);
        }

        [Fact]
        public void LivePidDataShowsValuesWithTheirRangeAndKeepsTheChosenPids()
        {
            using (CarScreens car = new CarScreens(folder))
            {
                car.Connect();
                DiagnosticsPage page = ShowDiagnostics(car, "tabPIDs");
                PIDMonitorData data = Field<PIDMonitorData>(page, "m_monitorDataPage");
                BindingSource rows = Field<BindingSource>(data, "fulePIDResponses");
                CarScreens.WaitFor(() => Row(rows, PID.SAE.EngineCoolantTemperature) != null && Row(rows, PID.SAE.EngineRPM) != null);
                PIDMeasurement coolant = Row(rows, PID.SAE.EngineCoolantTemperature);
                Assert.Equal("88", coolant.Minimum);
                Assert.Equal("88", coolant.Maximum);
                Assert.Equal("88", coolant.Average);
                // The grid shows each live row's texts in their own columns.
                DataGridViewRow shown = Field<DataGridView>(data, "dataGrid").Rows.Cast<DataGridViewRow>().Single(row => row.DataBoundItem == coolant);
                Assert.Equal(new object[] { coolant.Name, coolant.Description, coolant.Value }, shown.Cells.Cast<DataGridViewCell>().Take(3).Select(cell => cell.Value));
                PIDMeasurement rpm = Row(rows, PID.SAE.EngineRPM);
                CarScreens.WaitFor(() => double.Parse(rpm.Maximum) > double.Parse(rpm.Minimum));
                Assert.InRange(double.Parse(rpm.Average), double.Parse(rpm.Minimum), double.Parse(rpm.Maximum));

                // Choose the PIDs: the advanced mode with engine speed and vehicle speed.
                Dialogs.Answer(form =>
                {
                    DataGridConfigurationDisplay configuration = Find<DataGridConfigurationDisplay>(form);
                    Field<ToolStripComboBox>(configuration, "modeComboBox").SelectedIndex = 1;
                    SearchableListBox pids = Field<SearchableListBox>(Field<Control>(configuration, "loggableItemSelector"), "_numericList");
                    foreach (PID pid in new[] { PID.SAE.EngineRPM, PID.SAE.VehicleSpeed })
                    {
                        // Searched for and listed by its name.
                        Field<TextBox>(pids, "_filterTextBox").Text = pid.Name;
                        pids.UnderlyingListBox.SelectedIndex = pids.UnderlyingListBox.FindString(pid.Name);
                        Field<Button>(configuration, "addButton").PerformClick();
                    }
                    form.DialogResult = DialogResult.OK;
                }, () => Click(data, "ConfigurationToolStripButton_Click"));
                Assert.Equal(new[] { PID.SAE.EngineRPM, PID.SAE.VehicleSpeed }.OrderBy(pid => pid.Name), data.RequiredPIDs.OrderBy(pid => pid.Name));
                CarScreens.WaitFor(() => rows.Count == 2 && Row(rows, PID.SAE.VehicleSpeed) != null);

                // The grid's rows go to a file and come back while disconnected.
                string grid = Path.Combine(folder, "grid.dgf");
                Dialogs.Run(() => Click(data, "SaveDataGridToolStripButton_Click"), path: grid);
                car.Context.ScanTool.Disconnect();
                CarScreens.WaitFor(() => Field<ToolStripButton>(data, "loadDataGridToolStripButton").Enabled);
                rows.Clear();
                Dialogs.Run(() => Click(data, "LoadDataGridToolStripButton_Click"), path: grid);
                Assert.Equal(new[] { PID.SAE.EngineRPM.Name, PID.SAE.VehicleSpeed.Name }.OrderBy(name => name), rows.Cast<DataGridMeasurement>().Select(row => row.Name).OrderBy(name => name));

                // The choice is kept for the next start.
                using (PIDMonitorData next = new PIDMonitorData())
                {
                    CarScreens.WaitFor(() => File.Exists(Path.Combine(folder, "DataGridConfigurationFile " + DataGridConfiguration.FileExtension)));
                    next.Initialize(car.Context);
                    next.PageActive = true;
                    Assert.Equal(new[] { PID.SAE.EngineRPM, PID.SAE.VehicleSpeed }.OrderBy(pid => pid.Name), next.RequiredPIDs.OrderBy(pid => pid.Name));
                }
                Assert.Empty(car.Errors);
            }
        }

        [Fact]
        public void AnActiveCombinationPidShowsItsValueCalculatedFromTheCar()
        {
            using (CarScreens car = new CarScreens(folder))
            {
                // (coolant 88 - intake air 31) * 2, saved; then read again as at a new start, with
                // the grid's simple mode showing the user-defined PIDs.
                UserPIDManager.Initialize(folder);
                CombinationUserPID combination = new CombinationUserPID("Warmth", 1, WelmeBex.OBD2.Units.Empty, null);
                combination.AddOperation(new UserDefinedPIDOperation(MathOperation.Assignment, PID.SAE.EngineCoolantTemperature));
                combination.AddOperation(new UserDefinedPIDOperation(MathOperation.Subtraction, PID.SAE.IntakeAirTemperature));
                combination.AddOperation(new UserDefinedConstantOperation(MathOperation.Multiplication, 2));
                UserPIDManager.AddUserDefinedPID(combination);
                UserPIDManager.Initialize(folder);
                DataGridConfiguration chosen = new DataGridConfiguration { SimpleConfigurationSettings = new SimpleConfigurationSettings(false, false, false, true, false, false) };
                chosen.Save(Path.Combine(folder, "DataGridConfigurationFile " + DataGridConfiguration.FileExtension));
                try
                {
                    car.Connect();
                    BindingSource rows = Field<BindingSource>(Field<PIDMonitorData>(ShowDiagnostics(car, "tabPIDs"), "m_monitorDataPage"), "fulePIDResponses");
                    CarScreens.WaitFor(() => Row(rows, UserPIDManager.GetPIDByName("Warmth")) != null);
                    Assert.Equal(114, Row(rows, UserPIDManager.GetPIDByName("Warmth")).PIDResponse.Value, 3);
                    // The pickers' user-defined tab offers it too.
                    WelmeBex.OBD2.Applications.Logs.LoggableItemSelector picker = new WelmeBex.OBD2.Applications.Logs.LoggableItemSelector();
                    picker.Initialize(car.Context);
                    Assert.Equal("Warmth", Field<ListView>(Field<UserDefinedPIDList>(picker, "_userPIDList"), "m_UserPidItems").Items.Cast<ListViewItem>().Single().Text);
                    Assert.Empty(car.Errors);
                }
                finally
                {
                    UserPIDManager.Initialize(null);
                }
            }
        }

        [Fact]
        public void TerminalSendsCommandsPlaysACommandFileAndSavesItsLog()
        {
            using (CarScreens car = new CarScreens(folder))
            {
                car.Connect();
                DiagnosticsPage page = ShowDiagnostics(car, "tabConsole");
                WelmeBex.OBD2.Applications.Console terminal = Field<WelmeBex.OBD2.Applications.Console>(page, "m_console");
                RichTextBox log = Field<RichTextBox>(terminal, "m_responsePanel");
                Field<ToolStripTextBox>(terminal, "m_requestEntry").Text = "0105";
                Field<ToolStripButton>(terminal, "m_go").PerformClick();
                // Coolant 88 degrees: A = 88 + 40 = 0x80.
                CarScreens.WaitFor(() => log.Text.Replace(" ", "").Contains("410580"));

                string commands = Path.Combine(folder, "commands.txt");
                File.WriteAllLines(commands, new[] { "0902", "ATRV" });
                Dialogs.Run(() => Click(terminal, "HandleLogPlayback"), path: commands);
                CarScreens.WaitFor(() => log.Text.Contains("12.6"));
                Assert.Contains("ATRV", log.Text);
                Assert.Contains("0902", log.Text);

                string saved = Path.Combine(folder, "terminal.csv");
                Dialogs.Run(() => Click(terminal, "HandleSave"), path: saved);
                Assert.Contains("12.6", File.ReadAllText(saved));
                Click(terminal, "HandleNew");
                Assert.Equal(string.Empty, log.Text);
                Assert.Empty(car.Errors);
            }
        }

        [Fact]
        public void RawDataShowsTheAdapterTrafficAndSavesIt()
        {
            using (CarScreens car = new CarScreens(folder))
            {
                DiagnosticsPage page = ShowDiagnostics(car, "tabRaw");
                RawDataDisplay raw = Field<RawDataDisplay>(page, "rawDataPage");
                RichTextBox log = Field<RichTextBox>(raw, "rtbLog");
                car.Connect();
                car.Context.ScanTool.ReadPID(PID.SAE.EngineCoolantTemperature);
                CarScreens.WaitFor(() => log.Text.Contains("0105"));
                // The adapter's own (AT) commands are kept for the file, not shown.
                Assert.DoesNotContain("ATZ", log.Text);

                string saved = Path.Combine(folder, "traffic.txt");
                Dialogs.Run(() => Click(raw, "bSave_Click"), path: saved);
                string[] lines = File.ReadAllLines(saved);
                Assert.Contains(lines, line => line.Contains("ATZ"));
                Assert.Contains(lines, line => line.Contains("0105"));
                Assert.All(lines, line => Assert.Matches(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}\.\d{3}\t", line));

                Click(raw, "bNew_Click");
                Assert.Equal(string.Empty, log.Text);
                Assert.Empty(car.Errors);
            }
        }

        [Fact]
        public void RawDataDropsTheOldestHundredLinesEachTimeItPassesAThousand()
        {
            using (CarScreens car = new CarScreens(folder))
            {
                DiagnosticsPage page = ShowDiagnostics(car, "tabRaw");
                RichTextBox log = Field<RichTextBox>(Field<RawDataDisplay>(page, "rawDataPage"), "rtbLog");
                for (int i = 0; i < 1100; i++)
                    page.WriteToLog(i.ToString("0000"));
                // Trimmed at the 1,000th and the 1,100th line: 0200 to 1099 are left.
                Assert.EndsWith("0200", log.Lines[0]);
                Assert.Equal(900, log.Lines.Count(line => line.Length > 0));
            }
        }
    }
}
