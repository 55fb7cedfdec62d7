using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using WelmeBex.OBD2;
using WelmeBex.Utilities;
using WelmeBex.Utilities.Logging;
using Xunit;

namespace WelmeBex.Tests
{
    /// <summary>
    /// The adapter stand-in (stubs/adapter) on a free port of 127.0.0.1 with the example car, and
    /// the program's scan tool, PID monitor and debug log joined as MainForm joins them.
    /// </summary>
    internal sealed class CarStandIn : IDisposable
    {
        private readonly AdapterStandIn adapter = new AdapterStandIn();

        public CarStandIn()
        {
            Folder = Path.Combine(Path.GetTempPath(), "welmebex-u005-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Logger = new DebugLogger(new MessageLog(), Folder, "WelmeBex", "1.0", "1.0");
            ScanTool = new ScanTool(Logger);
            Monitor = new PIDMonitor(ScanTool, Logger);
        }

        public int Port => adapter.Port;
        public string Folder { get; private set; }
        public DebugLogger Logger { get; private set; }
        public ScanTool ScanTool { get; private set; }
        public PIDMonitor Monitor { get; private set; }

        public void Connect()
        {
            ScanTool.Connect(new WifiSettings(IPAddress.Loopback, Port), CommunicationProtocol.Automatic);
        }

        public static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 300 && !condition(); i++)
                Thread.Sleep(50);
            Assert.True(condition());
        }

        public void Dispose()
        {
            Monitor.Shutdown();
            if (ScanTool.Connected)
                ScanTool.Disconnect();
            Logger.Shutdown();
            adapter.Dispose();
        }
    }

    /// <summary>
    /// Live PID data and its recording: the PID monitor polls what its readers require through the
    /// scan tool, calculates the calculated values, keeps the per-PID statistics, and a recorded
    /// log plays back into it.
    /// </summary>
    public class LivePidDataTests
    {
        private sealed class Reader : IReadPIDs
        {
            public PID[] RequiredPIDs { get; set; }
            public event EventHandler RequiredPIDsChanged;
            public void Change(params PID[] pids)
            {
                RequiredPIDs = pids;
                RequiredPIDsChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// MainForm creates the playback with its internal constructor.
        /// </summary>
        internal static DataLoggingPlayback NewPlayback(ScanTool scanTool, PIDMonitor monitor, DebugLogger logger)
        {
            return (DataLoggingPlayback)Activator.CreateInstance(typeof(DataLoggingPlayback),
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new object[] { scanTool, monitor, logger }, null);
        }

        [Fact]
        public void MonitorPollsTheRequiredPidsCalculatesAndKeepsStatistics()
        {
            using (var car = new CarStandIn())
            {
                var reader = new Reader { RequiredPIDs = new PID[] { PID.SAE.EngineCoolantTemperature, PID.Custom.FuelRate } };
                var responses = new ConcurrentQueue<GenericPIDResponse>();
                int frames = 0;
                car.Monitor.RegisterPIDReader(reader);
                car.Monitor.NewPIDResponseArrived += (sender, e) => responses.Enqueue(e.PIDResponse);
                car.Monitor.PIDFrameCompleted += (sender, e) => Interlocked.Increment(ref frames);
                var statistics = new PIDStatisticsCalculator(car.ScanTool, car.Monitor);

                car.Connect();
                CarStandIn.WaitFor(() => frames >= 3 && responses.Any(r => r.PID == PID.Custom.FuelRate));

                // The calculated value is not requested; the air flow it needs is.
                Assert.Contains(PID.SAE.MassAirFlow, car.Monitor.MonitoredPIDs);
                Assert.DoesNotContain(PID.Custom.FuelRate, car.Monitor.MonitoredPIDs);
                GenericPIDResponse airFlow = responses.Last(r => r.PID == PID.SAE.MassAirFlow);
                Assert.True(responses.Last(r => r.PID == PID.Custom.FuelRate).Value > 0);
                Assert.All(responses.Where(r => r.PID == PID.SAE.EngineCoolantTemperature), r => Assert.Equal(88, r.Value, 3));

                PIDStatistics coolant = statistics.GetStatistics().Single(s => s.PID == PID.SAE.EngineCoolantTemperature);
                Assert.Equal(88, coolant.RunningMean.Mean, 3);
                Assert.Equal(88, coolant.RunningMinMax.Min, 3);
                Assert.Equal(88, coolant.RunningMinMax.Max, 3);

                // A reader's new requirement is polled from the next frame on.
                reader.Change(PID.SAE.VehicleSpeed);
                Assert.Equal(new[] { PID.SAE.VehicleSpeed }, car.Monitor.MonitoredPIDs);
                int count = responses.Count;
                CarStandIn.WaitFor(() => responses.Skip(count).Any(r => r.PID == PID.SAE.VehicleSpeed));

                // Paused, the monitor reads nothing more.
                car.Monitor.Pause();
                Thread.Sleep(300);
                count = responses.Count;
                Thread.Sleep(500);
                Assert.Equal(count, responses.Count);
            }
        }

        [Fact]
        public void RecordedLogPlaysBackIntoTheMonitorAndStops()
        {
            using (var car = new CarStandIn())
            {
                var reader = new Reader { RequiredPIDs = new PID[] { PID.SAE.VehicleSpeed, PID.SAE.EngineRPM } };
                car.Monitor.RegisterPIDReader(reader);
                int frames = 0;
                car.Monitor.PIDFrameCompleted += (sender, e) => Interlocked.Increment(ref frames);
                car.Connect();
                car.ScanTool.RecordData = true;
                CarStandIn.WaitFor(() => frames >= 4);
                car.ScanTool.RecordData = false;
                string log = Path.Combine(car.Folder, "drive.tdl");
                car.ScanTool.SaveRecordedData(log, true);
                car.ScanTool.Disconnect();

                DataLoggingPlayback playback = NewPlayback(car.ScanTool, car.Monitor, car.Logger);
                Assert.Same(playback, car.Monitor.Playback);
                var played = new ConcurrentQueue<PIDResponseEventArgs>();
                var states = new ConcurrentQueue<PlaybackState>();
                int playedFrames = 0;
                car.Monitor.NewPIDResponseArrived += (sender, e) => played.Enqueue(e);
                car.Monitor.PIDFrameCompleted += (sender, e) => { if (e.IsPlaybackData) Interlocked.Increment(ref playedFrames); };
                playback.RecordedPlaybackChanged += (sender, e) => states.Enqueue(e.PlaybackState);

                playback.FastForward(true);
                playback.Play(log);
                CarStandIn.WaitFor(() => states.Contains(PlaybackState.Stopped) && !playback.IsPlaybackActive);

                Assert.Equal(log, playback.FileName);
                Assert.Contains(PlaybackState.FastForward, states);
                Assert.True(playedFrames >= 4);
                Assert.All(played, e => Assert.True(e.IsPlaybackData));
                Assert.Contains(played, e => e.PIDResponse.PID == PID.SAE.EngineRPM && e.PIDResponse.Value >= 750);
            }
        }

        [Fact]
        public void PlaybackButtonsFollowTheState()
        {
            var playback = NewPlayback(new ScanTool(null), new PIDMonitor(new ScanTool(null), null), null);
            bool record, stop, play, pause, fastForward;

            playback.GetButtonStates(PlaybackState.Stopped, out record, out stop, out play, out pause, out fastForward);
            Assert.Equal(new[] { true, false, true, false, false }, new[] { record, stop, play, pause, fastForward });

            playback.GetButtonStates(PlaybackState.Playing, out record, out stop, out play, out pause, out fastForward);
            Assert.Equal(new[] { false, true, false, true, true }, new[] { record, stop, play, pause, fastForward });

            playback.GetButtonStates(PlaybackState.Paused, out record, out stop, out play, out pause, out fastForward);
            Assert.Equal(new[] { false, true, true, false, true }, new[] { record, stop, play, pause, fastForward });
        }

        [Fact]
        public void SavedItemsLoadBackFromTheirElementOrTheElementAroundIt()
        {
            var document = new System.Xml.XmlDocument();
            using (System.Xml.XmlWriter writer = document.CreateNavigator().AppendChild())
            {
                writer.WriteStartElement("Items");
                writer.WriteStartElement("LoggableItem");
                LoggableItem.SaveItem(new PIDLoggableItem(PID.SAE.EngineRPM), writer, System.Globalization.CultureInfo.InvariantCulture);
                writer.WriteEndElement();
                LoggableItem.SaveItem(new PIDLoggableItem(PID.SAE.VehicleSpeed), writer, System.Globalization.CultureInfo.InvariantCulture);
                writer.WriteEndElement();
            }

            var wrapped = (PIDLoggableItem)LoggableItem.LoadItem(document.DocumentElement["LoggableItem"], System.Globalization.CultureInfo.InvariantCulture);
            var item = (PIDLoggableItem)LoggableItem.LoadItem(document.DocumentElement.LastChild, System.Globalization.CultureInfo.InvariantCulture);

            Assert.Same(PID.SAE.EngineRPM, wrapped.PID);
            Assert.Same(PID.SAE.VehicleSpeed, item.PID);
            Assert.True(item.IsEqualTo(new PIDLoggableItem(PID.SAE.VehicleSpeed)));
        }
    }
}
