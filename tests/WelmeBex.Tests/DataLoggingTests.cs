using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using WelmeBex.OBD2;
using WelmeBex.Utilities;
using WelmeBex.Utilities.Logging;
using WelmeBex.Utilities.VehicleManagement;
using Xunit;

namespace WelmeBex.Tests
{
    /// <summary>
    /// The CSV data log MainForm runs (LoggingManager) and the debug log: what they write, and
    /// that switching them off leaves the program working.
    /// </summary>
    public class DataLoggingTests
    {
        private sealed class Host : IStatusLog, ILoggingManagerSettingsProvider
        {
            public readonly List<Exception> Errors = new List<Exception>();
            public void LogError(Exception ex) { Errors.Add(ex); }
            public void AddMessage(string message) { }
            public void AddDebugMessage(string message) { }
            public bool IsEnabled { get { return true; } }
            public LoggingTrigger Trigger { get { return LoggingTrigger.PidFrame; } }
            public LoggingControl Control { get { return LoggingControl.Automatic; } }
            public int SampleTime { get { return 100; } }
            public string LogfileDirectory { get; set; }
            public bool IsLogfileDirectoryAvailable { get { return true; } }
            public Vehicle ActiveVehicle { get { return null; } }
        }

        [Fact]
        public void ConnectedVehicleIsLoggedToCsvWhileLoggingIsOn()
        {
            using (var car = new CarStandIn())
            {
                var host = new Host { LogfileDirectory = car.Folder };
                var logging = new LoggingManager(car.Folder, car.ScanTool, car.Monitor, new WelmeBex.Utilities.Fuel.FuelCalculator(car.Monitor, car.ScanTool), host, host);
                logging.AddItem(new PIDLoggableItem(PID.SAE.EngineCoolantTemperature));
                logging.AddItem(new PIDLoggableItem(PID.SAE.EngineCoolantTemperature));
                logging.Start();
                Assert.Null(logging.ConfiguredLoggableItems.Skip(1).FirstOrDefault());

                string completed = null;
                logging.CsvLogFileCompleted += (sender, e) => completed = e.LogFilePath;
                car.Connect();
                Assert.True(logging.IsLoggingActive);
                // The file is read only once it is completed: the logging thread appends to it until then.
                CarStandIn.WaitFor(() => Directory.GetFiles(car.Folder, "*.csv").Any(file => new FileInfo(file).Length > 0));
                car.ScanTool.Disconnect();
                Assert.False(logging.IsLoggingActive);
                CarStandIn.WaitFor(() => completed != null);

                Assert.Equal(completed, Directory.GetFiles(car.Folder, "*.csv").Single());
                string[] lines = File.ReadAllLines(completed);
                Assert.StartsWith("Time,", lines[0]);
                Assert.Equal("88", lines[1].Split(',')[1]);

                // The configuration is kept for the next start.
                logging.SaveConfiguration();
                var next = new LoggingManager(car.Folder, car.ScanTool, car.Monitor, new WelmeBex.Utilities.Fuel.FuelCalculator(car.Monitor, car.ScanTool), host, host);
                Assert.True(next.Contains(new PIDLoggableItem(PID.SAE.EngineCoolantTemperature)));
                logging.Shutdown();
                next.Shutdown();
                Assert.Empty(host.Errors);
            }
        }

        [Fact]
        public void DebugLogIsWrittenWhileEnabledAndStatusMessagesGoOnWhenDisabled()
        {
            string folder = Path.Combine(Path.GetTempPath(), "welmebex-u005-debug-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var messageLog = new MessageLog();
            var logger = new DebugLogger(messageLog, folder, "WelmeBex", "1.0", "1.0");

            // Disabled from the start, as with the preference off: nothing to close, nothing lost.
            logger.IsFileLoggingEnabled = false;
            logger.AddStatusMessage(new StatusMessage(StatusMessageType.Message, "added while off"));

            logger.IsFileLoggingEnabled = true;
            messageLog.AddDebugException(new InvalidOperationException("boom"));
            logger.AddDebugMessage("a message");
            Thread.Sleep(500);
            logger.IsFileLoggingEnabled = false;
            logger.AddStatusMessage(new StatusMessage(StatusMessageType.Error, "after"));

            string file = Path.Combine(folder, "WelmeBex" + DebugLogger.DebugFileExtension);
            Assert.True(File.Exists(file));
            // The file is keyed: neither the SQLite header nor the logged text shows.
            string raw = System.Text.Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(file));
            Assert.True(raw.Length > 1024);
            Assert.DoesNotContain("SQLite format", raw);
            Assert.DoesNotContain("boom", raw);
            logger.Shutdown();
        }

        [Fact]
        public void StatusMessagesAddedWhileTheDebugFileIsClosedAreWrittenWhenItOpens()
        {
            string folder = Path.Combine(Path.GetTempPath(), "welmebex-u005-debug-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var logger = new DebugLogger(new MessageLog(), folder, "WelmeBex", "1.0", "1.0");
            // The status messages in the open debug file, read through the logger's own connection.
            Func<string[]> logged = () =>
            {
                const System.Reflection.BindingFlags Private = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                object file = typeof(DebugLogger).GetField("debugFile", Private).GetValue(logger);
                object database = file.GetType().GetField("database", Private).GetValue(file);
                lock (file)
                    return ((SQLite.SQLiteConnection)database.GetType().GetField("sqlConnection", Private).GetValue(database))
                        .Table<WelmeBex.Debug.MessageEntry>().ToList().Select(entry => entry.Message).ToArray();
            };

            logger.AddStatusMessage(new StatusMessage(StatusMessageType.Message, "before"));
            Thread.Sleep(300);
            logger.IsFileLoggingEnabled = true;
            Assert.Contains("before", logged());

            logger.IsFileLoggingEnabled = false;
            logger.AddStatusMessage(new StatusMessage(StatusMessageType.Message, "while off"));
            logger.IsFileLoggingEnabled = true;
            Thread.Sleep(300);
            Assert.Single(logged(), "while off");
            logger.IsFileLoggingEnabled = false;

            // Enabling while another thread adds status messages writes the kept ones undisturbed.
            for (int i = 0; i < 100; i++)
                logger.AddStatusMessage(new StatusMessage(StatusMessageType.Message, "earlier"));
            bool stop = false;
            var adder = new Thread(() => { while (!Volatile.Read(ref stop)) logger.AddStatusMessage(new StatusMessage(StatusMessageType.Message, "meanwhile")); });
            adder.Start();
            try
            {
                logger.IsFileLoggingEnabled = true;
            }
            finally
            {
                Volatile.Write(ref stop, true);
                adder.Join();
            }
            logger.IsFileLoggingEnabled = false;
            logger.Shutdown();
        }
    }
}
