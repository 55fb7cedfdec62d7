using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WelmeBex.Interfaces;
using WelmeBex.OBD2;
using WelmeBex.OBD2.Applications;
using WelmeBex.Utilities;
using WelmeBex.Utilities.Fuel;
using WelmeBex.Utilities.Logging;
using WelmeBex.Utilities.VehicleManagement;
using Xunit;

namespace WelmeBex.Tests.Applications
{
    /// <summary>
    /// The host services the screens take, as a test builds them: the real scan tool (no adapter
    /// connected), PID monitor and fuel calculator, preferences and folders under a temporary
    /// folder.
    /// </summary>
    internal sealed class ScreenTestContext : IContext, IErrorDisplay
    {
        private readonly string folder;

        public ScreenTestContext(string folder)
        {
            this.folder = folder;
            DebugLogger logger = new DebugLogger(new MessageLog(), folder, "Test", "1.0", "1.0");
            Logger = logger;
            ScanTool = new ScanTool(logger);
            PidMonitor = new PIDMonitor(ScanTool, logger);
            FuelCalculator = new FuelCalculator(PidMonitor, ScanTool);
            // As MainForm: the playback hands itself to the PID monitor (PidMonitor.Playback).
            LivePidDataTests.NewPlayback(ScanTool, PidMonitor, logger);
            Preferences = new Preferences(Path.Combine(folder, "preferences.xml"));
            MessageDispatcher = new MessageDispatcher();
        }

        public List<Exception> Errors { get; } = new List<Exception>();

        public DebugLogger Logger { get; }

        public ScanTool ScanTool { get; }

        public IErrorDisplay StatusDisplay => this;

        public Preferences Preferences { get; }

        public PIDMonitor PidMonitor { get; }

        public FuelCalculator FuelCalculator { get; }

        public VehicleManagementBase VehicleManagement => null;

        public IWindowManager WindowManager => null;

        public MessageDispatcher MessageDispatcher { get; }

        public string MyDocumentsPath => folder;

        public string ApplicationDataDirectory => folder;

        public string GetPrivateLocalFilePath(string fileName)
        {
            return Path.Combine(folder, fileName);
        }

        public void DisplayError(Exception exception)
        {
            Errors.Add(exception);
        }

        public void ClearError()
        {
        }
    }

    /// <summary>
    /// Screens run through their own handlers with the host services a test builds.
    /// </summary>
    public class ScreensWithContextTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public ScreensWithContextTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static IEnumerable<Control> AllControls(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                {
                    yield return grandChild;
                }
            }
        }

        /// <summary>
        /// Answers each dialog the code under test opens: the handler fills the dialog's content
        /// and the dialog closes with OK.
        /// </summary>
        private static void AnswerDialogs(Action<Control> fill, Action run)
        {
            HashSet<Form> answered = new HashSet<Form>();
            EventHandler idle = delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form is PopupDialogForm && form.Modal && answered.Add(form))
                    {
                        fill(form);
                        form.DialogResult = DialogResult.OK;
                    }
                }
            };
            Application.Idle += idle;
            try
            {
                run();
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Fact]
        public void ARecordingIsWrittenToALogFileWhenItStops()
        {
            ScreenTestContext context = new ScreenTestContext(folder);
            using (DataLogging panel = new DataLogging())
            {
                panel.Initialize(context);
                ToolStripButton record = Field<ToolStripButton>(panel, "btnStart");
                Assert.False(record.Checked);

                record.PerformClick();
                Assert.True(context.Preferences.Logs.RecordData);
                Assert.True(context.ScanTool.RecordData);

                record.PerformClick();
                Assert.False(context.Preferences.Logs.RecordData);
                Assert.False(context.ScanTool.RecordData);
                Assert.Empty(context.Errors);
            }
            string logs = Path.Combine(folder, "Logs");
            Assert.Single(Directory.GetFiles(logs));
        }

        [Fact]
        public void TheLoggedItemChoiceIsKeptForTheNextStart()
        {
            ScreenTestContext context = new ScreenTestContext(folder);
            PID speed = PID.SAE.VehicleSpeed;
            using (DataLogging panel = new DataLogging())
            {
                panel.Initialize(context);
                LoggableItemGridSelector selector = Field<LoggableItemGridSelector>(panel, "printItemSelector");
                DataGridView grid = AllControls(selector).OfType<DataGridView>().Single();
                foreach (DataGridViewRow row in grid.Rows)
                {
                    if (Equals(row.Tag, speed) || Equals(row.Tag, FuelDisplayType.FuelRate))
                    {
                        row.Cells[0].Value = true;
                    }
                }
                panel.NotifyClosing();
            }

            using (DataLogging panel = new DataLogging())
            {
                panel.Initialize(context);
                LoggableItemGridSelector selector = Field<LoggableItemGridSelector>(panel, "printItemSelector");
                Assert.Equal(new[] { speed }, selector.LoggableItems);
                Assert.Equal(FuelDisplayType.FuelRate, Assert.Single(selector.LoggableFuelStats));
            }
        }

        [Fact]
        public void AUserPIDAddedInTheEditorIsStored()
        {
            UserPIDManager.Initialize(folder);
            ScreenTestContext context = new ScreenTestContext(folder);
            string name = "Test" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (UserDefinedPIDViewer viewer = new UserDefinedPIDViewer(context))
            {
                AnswerDialogs(
                    form =>
                    {
                        foreach (Control control in AllControls(form))
                        {
                            if (control is UserPIDTypeSelector)
                            {
                                Field<RadioButton>(control, "combinationRadioButton").Checked = true;
                            }
                            else if (control is UserDefinedPIDEditor)
                            {
                                Field<TextBox>(control, "textBoxUserPIDName").Text = name;
                            }
                        }
                    },
                    () => typeof(UserDefinedPIDViewer).GetMethod("OnAddItem", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(viewer, new object[] { viewer, EventArgs.Empty }));
            }
            UserPID stored = UserPIDManager.GetPIDByName(name);
            Assert.NotNull(stored);
            Assert.IsType<CombinationUserPID>(stored);
            Assert.Empty(context.Errors);
        }
    }
}
