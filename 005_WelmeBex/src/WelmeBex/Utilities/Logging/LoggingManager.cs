/*
 * Records the latest values of configured loggable items and writes them as rows of a CSV log
 * file. PID responses from the monitor fill a table of latest values. A trigger copies that table
 * into a timestamped snapshot and queues it for a background thread; the trigger is a sample-time
 * timer, each completed live PID frame, or a new GPS location. That thread drains the queue every
 * 100 ms, appends rows to the active file with a header when the file is new, and completes the
 * file once logging is no longer active. Start, Stop and scan tool connection changes decide under
 * one lock whether logging runs, and the item list is kept in an XML file in the application data
 * directory.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Xml;
using WelmeBex.OBD2;
using WelmeBex.Resources.General;
using WelmeBex.Utilities.Fuel;
using WelmeBex.Utilities.Locations;
using WelmeBex.Utilities.Sensors;
using WelmeBex.Utilities.TripManagement;
using Timer = System.Timers.Timer;

namespace WelmeBex.Utilities.Logging
{
    /// <summary>
    /// The constructor registers the instance with the PID monitor as a reader, and Shutdown
    /// unregisters it; RequiredPIDsChanged is raised after every change to the enabled state or to
    /// the items.
    /// </summary>
    public class LoggingManager : IReadPIDs, IReadSensors, IConfigureLogging, IConfiguredLoggableItems
    {
        private static readonly string ConfigurationFileVersion;

        /// <summary>
        /// Set to 1000 in the static constructor; when a 1001st snapshot is queued, TakeSnapshot
        /// drops the oldest one.
        /// </summary>
        private static readonly int MaxSnapshotsToCache;

        private static readonly int SnapshotCacheThreshold;

        /// <summary>
        /// Shared by the trigger callbacks, which enqueue, and the logging thread, which drains;
        /// both hold its SyncLock.
        /// </summary>
        private LockableQueue<LogSnapshot> snapshots;

        /// <summary>
        /// Latest value per configured item, guarded by loggingTableMutex. Only RemoveItem and
        /// RemoveAll remove entries, so a new log starts with the values last seen in an earlier
        /// one.
        /// </summary>
        private Dictionary<LoggableItem, float> lastLoggableItemTable;

        /// <summary>
        /// Guarded by loggingConfigurationMutex; readers go through ConfiguredLoggableItems, which
        /// hands out a copy.
        /// </summary>
        private List<LoggableItem> loggingConfigurationItems;

        private object loggingConfigurationMutex;

        private readonly string applicationDataDirectory;

        private LogFile activeLogFile;

        /// <summary>
        /// Created by the first startLogging only; it then keeps looping between logs until
        /// shutdownRequested is set.
        /// </summary>
        private Thread loggingThread;

        private bool shutdownRequested;

        private CSVLogEntry csvLogEntry;

        private string activeLogFileName;

        /// <summary>
        /// Incremented by each startLogging and stored in the new LogFile; writeToLog writes only
        /// when the active file carries the same id.
        /// </summary>
        private volatile int logId;

        private Timer sampleTimeTriggerTimer;

        private LoggingTrigger loggingTrigger;

        private int loggingSampleTime;

        private object loggingTableMutex;

        private object loggingStateChangeMutex;

        /// <summary>
        /// Set by item changes and cleared after a save or a load.
        /// </summary>
        private bool configurationFileChangesPending;

        protected ScanTool ScanTool;

        protected FuelCalculator FuelCalculator;

        protected PIDMonitor PIDMonitor;

        protected IStatusLog StatusLog;

        private ILoggingManagerSettingsProvider loggingSettingsProvider;

        /// <summary>
        /// Read without a lock by the timer, the PID handlers and the logging thread.
        /// </summary>
        private volatile bool loggingActive;

        private DateTime logStartTime;

        public static readonly string DefaultTimeFormatString;

        /// <summary>
        /// The collections and mutexes must exist before LoadConfiguration, which locks the
        /// configuration mutex and fills the list; the event subscriptions come after loading. The
        /// timer gets its interval and is enabled only in configureLoggingTrigger.
        /// </summary>
        public LoggingManager(string applicationDataDirectory, ScanTool scanTool, PIDMonitor pidMonitor,
            FuelCalculator fuelCalculator, IStatusLog statusLog,
            ILoggingManagerSettingsProvider loggingSettingsProvider)
        {
            this.applicationDataDirectory = applicationDataDirectory;
            this.ScanTool = scanTool;
            this.PIDMonitor = pidMonitor;
            this.FuelCalculator = fuelCalculator;
            this.StatusLog = statusLog;
            this.loggingSettingsProvider = loggingSettingsProvider;

            this.snapshots = new LockableQueue<LogSnapshot>();
            this.lastLoggableItemTable = new Dictionary<LoggableItem, float>();
            this.loggingConfigurationItems = new List<LoggableItem>();
            this.loggingConfigurationMutex = new object();
            this.loggingTableMutex = new object();
            this.loggingStateChangeMutex = new object();
            // Defaults to Seconds and Auto; LoadConfiguration replaces this when the file holds
            // CSV settings.
            this.csvFileSettings = new CsvLogFileSettings();

            this.sampleTimeTriggerTimer = new Timer();
            this.sampleTimeTriggerTimer.Elapsed += SampleTimeTriggerTimer_Elapsed;

            LoadConfiguration();

            pidMonitor.NewPIDResponseArrived += PIDMonitor_NewPIDResponseArrived;
            pidMonitor.PIDFrameCompleted += PIDMonitor_PIDFrameCompleted;
            scanTool.ConnectionStatusChanged += ScanTool_AfterConnectionChanged;
            pidMonitor.RegisterPIDReader(this);
        }

        /// <summary>
        /// The user-level switch set by Start and Stop; IsLoggingActive tells whether a file is
        /// currently being filled.
        /// </summary>
        public bool LoggingEnabled
        {
            get { return this.loggingEnabled; }
        }

        public bool IsLoggingActive
        {
            get { return this.loggingActive; }
        }

        private void SetLoggingEnabled(bool enabled)
        {
            this.loggingEnabled = enabled;
        }

        public IEnumerable<LoggableItem> ConfiguredLoggableItems
        {
            get
            {
                lock (this.loggingConfigurationMutex)
                {
                    // The copy lets callers enumerate while another thread adds or removes items.
                    return this.loggingConfigurationItems.ToList();
                }
            }
        }

        private LoggableItem FirstConfiguredItem
        {
            // Null when no items are configured.
            get { return this.ConfiguredLoggableItems.FirstOrDefault(); }
        }

        public string ConfigurationFilePath
        {
            get { return Path.Combine(this.applicationDataDirectory, "LoggingConfiguration.xml"); }
        }

        public LockableQueue<LogSnapshot> Snapshots
        {
            get { return this.snapshots; }
        }

        private bool loggingEnabled;

        public LoggableItem MapDisplayLoggableItem
        {
            get
            {
                return this.mapDisplayLoggableItem;
            }
            private set
            {
                // MapDisplayLoggableItemChanged is raised only when the new value differs from the
                // stored one.
                var loggableItem = this.mapDisplayLoggableItem;
                if (loggableItem != value)
                {
                    this.mapDisplayLoggableItem = value;
                    this.OnMapDisplayLoggableItemChanged(EventArgs.Empty);
                }
            }
        }

        private LoggableItem mapDisplayLoggableItem;

        public event EventHandler MapDisplayLoggableItemChanged;

        protected void OnMapDisplayLoggableItemChanged(EventArgs e)
        {
            MapDisplayLoggableItemChanged?.Invoke(this, e);
        }

        public event EventHandler<LogSnapshotEventArgs>NewSnapshotCaptured;

        protected void OnNewSnapshotCaptured(LogSnapshotEventArgs e)
        {
            NewSnapshotCaptured?.Invoke(this, e);
        }

        public event EventHandler<CsvLogFileEventArgs>CsvLogFileCompleted;

        protected void OnCsvLogFileCompleted(CsvLogFileEventArgs e)
        {
            CsvLogFileCompleted?.Invoke(this, e);
        }

        /// <summary>
        /// Reference captured by startLogging, so the running log keeps the settings it started
        /// with.
        /// </summary>
        private CsvLogFileSettings activecsvFileSettings;

        public CsvLogFileSettings CsvFileSettings
        {
            private get { return this.csvFileSettings; }
            // A new value is used by the next log started and written by SaveConfiguration.
            set { this.csvFileSettings = value; }
        }

        private CsvLogFileSettings csvFileSettings;

        public bool IsLoggingGPSCoordinates
        {
            get { return this.loggingActive && this.loggingTrigger == LoggingTrigger.Gps; }
        }

        /// <summary>
        /// The PIDs of the configured items, while logging is enabled.
        /// </summary>
        public PID[] RequiredPIDs
        {
            get
            {
                if (!this.loggingEnabled)
                {
                    // Callers get null rather than an empty array while logging is disabled.
                    return null;
                }

                // Distinct merges PIDs shared by several items; two items both needing the same
                // PID yield one entry.
                return this.ConfiguredLoggableItems.SelectMany(item => item.GetRequiredPIDs()).Distinct().ToArray();
            }
        }

        public event EventHandler RequiredPIDsChanged;

        protected void OnRequiredPIDsChanged(EventArgs e)
        {
            RequiredPIDsChanged?.Invoke(this, e);
        }

        /// <summary>
        /// The program reads no phone sensors.
        /// </summary>
        public SensorMeasuringDevice[] RequiredSensors
        {
            get { return new SensorMeasuringDevice[0]; }
        }

        public event EventHandler RequiredSensorsChanged;

        protected void OnRequiredSensorsChanged(EventArgs e)
        {
            RequiredSensorsChanged?.Invoke(this, e);
        }

        public void Start()
        {
            // The lock serialises this with Stop and connection changes; the event is raised after
            // the lock is released.
            lock (this.loggingStateChangeMutex)
            {
                SetLoggingEnabled(true);
                // Under manual control this only enables; no file is begun here.
                startOrStopLoggingOnStateChange(this.loggingSettingsProvider.Control);
            }

            OnRequiredPIDsChanged(EventArgs.Empty);
        }

        public void Stop()
        {
            lock (this.loggingStateChangeMutex)
            {
                SetLoggingEnabled(false);
                // Stops regardless of the control mode.
                stopLogging();
            }

            OnRequiredPIDsChanged(EventArgs.Empty);
        }

        public void Shutdown()
        {
            // Stop clears loggingActive before the thread is asked to end. Join then waits at most
            // one second before the timer is disposed and the reader unregistered.
            Stop();

            this.shutdownRequested = true;

            if (this.loggingThread != null)
            {
                this.loggingThread.Join(1000);
            }

            this.sampleTimeTriggerTimer.Dispose();
            this.PIDMonitor.UnRegisterPIDReader(this);
        }

        /// <summary>
        /// Queues the latest value of every configured item as one row of the log.
        /// </summary>
        private void TakeSnapshot()
        {
            LogSnapshot snapshot;

            lock (this.loggingTableMutex)
            {
                if (this.lastLoggableItemTable.Count == 0)
                {
                    // No response has arrived yet, so no row is queued.
                    return;
                }

                // The copy keeps later PID updates out of the queued row; LogSnapshot stamps its
                // Time here.
                snapshot = new LogSnapshot(new Dictionary<LoggableItem, float>(this.lastLoggableItemTable));
            }

            lock (this.snapshots.SyncLock)
            {
                this.snapshots.Enqueue(snapshot);

                // The oldest rows go when the writer falls this far behind.
                while (this.snapshots.Count > MaxSnapshotsToCache)
                {
                    this.snapshots.Dequeue();
                }
            }

            // Raised outside both locks.
            OnNewSnapshotCaptured(new LogSnapshotEventArgs(snapshot));
        }

        public void DeleteAllCSVLogFiles(string vehicleStoragePath)
        {
            if (Directory.Exists(vehicleStoragePath))
            {
                // Only .csv files directly in the folder are deleted, not those in subfolders; a
                // missing folder deletes nothing.
                foreach (string file in Directory.GetFiles(vehicleStoragePath, "*.csv"))
                {
                    File.Delete(file);
                }
            }
        }

        private void configureLoggingTrigger(bool loggingActive)
        {
            // A smaller configured sample time, including zero, is raised to the ST_50ms value.
            this.sampleTimeTriggerTimer.Interval = Math.Max(this.loggingSampleTime, (int)Logging.SampleTime.ST_50ms);
            // The timer runs only for the SampleTime trigger; GPS and PID-frame triggers call
            // TakeSnapshot from their own handlers.
            this.sampleTimeTriggerTimer.Enabled = loggingActive && this.loggingTrigger == LoggingTrigger.SampleTime;
        }

        private void SampleTimeTriggerTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // An Elapsed callback already queued when logging stops finds the flag cleared and
            // records nothing.
            if (this.loggingActive)
            {
                TakeSnapshot();
            }
        }

        public void AddItem(LoggableItem loggableItem)
        {
            lock (this.loggingConfigurationMutex)
            {
                // An item equal by IsEqualTo to one already present is ignored and does not mark
                // changes pending.
                if (!this.loggingConfigurationItems.Any(item => item.IsEqualTo(loggableItem)))
                {
                    this.loggingConfigurationItems.Add(loggableItem);
                    this.configurationFileChangesPending = true;
                }
            }

            // When no map item was set, the first item added becomes the map item.
            determineMapDisplayLoggableItem();
            OnRequiredPIDsChanged(EventArgs.Empty);
        }

        public void RemoveItem(LoggableItem loggableItem)
        {
            lock (this.loggingConfigurationMutex)
            {
                // Changes are marked pending even when nothing matched.
                this.loggingConfigurationItems.RemoveAll(item => item.IsEqualTo(loggableItem));
                this.configurationFileChangesPending = true;
            }

            lock (this.loggingTableMutex)
            {
                // The matching keys are copied first because removing from the dictionary while
                // enumerating its Keys throws.
                foreach (LoggableItem item in this.lastLoggableItemTable.Keys.Where(item => item.IsEqualTo(loggableItem)).ToList())
                {
                    this.lastLoggableItemTable.Remove(item);
                }
            }

            determineMapDisplayLoggableItem();
            OnRequiredPIDsChanged(EventArgs.Empty);
        }

        public bool Contains(LoggableItem loggableItem)
        {
            return this.ConfiguredLoggableItems.Any(item => item.IsEqualTo(loggableItem));
        }

        public void RemoveAll()
        {
            lock (this.loggingConfigurationMutex)
            {
                // Afterwards determineMapDisplayLoggableItem sets the map item to null.
                this.loggingConfigurationItems.Clear();
                this.configurationFileChangesPending = true;
            }

            lock (this.loggingTableMutex)
            {
                this.lastLoggableItemTable.Clear();
            }

            determineMapDisplayLoggableItem();
            OnRequiredPIDsChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Logs while it is enabled, the settings ask for CSV logs, a vehicle is connected and
        /// items are configured; in manual control logging is not started here, and stopped only
        /// when asked.
        /// </summary>
        private void startOrStopLoggingOnStateChange(LoggingControl loggingControl, bool stopInManualMode = false)
        {
            // For example, enabled by Start, CSV logging on, folder available, vehicle connected
            // and one item configured gives true; disconnecting makes it false.
            bool shouldLog = this.loggingEnabled && this.loggingSettingsProvider.IsEnabled && this.loggingSettingsProvider.IsLogfileDirectoryAvailable
                && this.ScanTool.Connected && this.ConfiguredLoggableItems.Any();

            // Only automatic control starts a log here.
            if (shouldLog && !this.loggingActive && loggingControl == LoggingControl.Automatic)
            {
                startLogging();
            }
            else if (!shouldLog && this.loggingActive && (loggingControl == LoggingControl.Automatic || stopInManualMode))
            {
                stopLogging();
            }
        }

        private void startLogging()
        { 
            // Trigger, sample time and CSV settings are captured here, so later settings changes
            // do not affect the running log.
            this.loggingTrigger = this.loggingSettingsProvider.Trigger;
            this.loggingSampleTime = this.loggingSettingsProvider.SampleTime;
            this.activecsvFileSettings = this.csvFileSettings;

            this.logStartTime = DateTime.Now;
            this.logId++;
            // The file name is derived from the start time, and the path is combined with the
            // configured log folder.
            this.activeLogFileName = Path.Combine(this.loggingSettingsProvider.LogfileDirectory, LogHelpers.CreateLogPath(this.logStartTime));
            this.activeLogFile = new LogFile(this.activeLogFileName, this.logId) { StartTime = this.logStartTime };

            this.shutdownRequested = false;
            // The flag is set before the timer is enabled, so the first tick already records.
            this.loggingActive = true;
            configureLoggingTrigger(true);

            // After the first log the thread already exists and simply picks up the new active
            // file.
            if (this.loggingThread == null)
            {
                this.loggingThread = new Thread(loggingThreadRun) { IsBackground = true, Name = "LoggingManager" };
                this.loggingThread.Start();
            }
        }

        /// <summary>
        /// The logging thread writes what is queued and then completes the file.
        /// </summary>
        private void stopLogging()
        {
            // The timer is turned off before the flag clears; any tick already in flight is caught
            // by the check in its handler.
            configureLoggingTrigger(false);
            this.loggingActive = false;
        }

        public void ReloadConfigurationOnNewEnhancedDiagnosticLoaded()
        {
            // Replaces the configured items and, if present in the file, the CSV settings.
            LoadConfiguration();
        }

        public void LogNewLocation(DateTime time, Location location)
        {
            // Time and location are not recorded; the location only triggers a row of the latest
            // PID values.
            if (this.loggingActive && this.loggingTrigger == LoggingTrigger.Gps)
            {
                TakeSnapshot();
            }
        }

        public void SetMapDisplayLoggableItem(LoggableItem loggableItem)
        {
            this.MapDisplayLoggableItem = loggableItem;
        }

        /// <summary>
        /// The map shows a configured item: the chosen one while it is configured, else the first.
        /// </summary>
        private void determineMapDisplayLoggableItem()
        {
            // Contains compares by IsEqualTo, so an equal item still counts as configured.
            LoggableItem current = this.MapDisplayLoggableItem;

            if (current == null || !Contains(current))
            {
                this.MapDisplayLoggableItem = this.FirstConfiguredItem;
            }
        }

        /// <summary>
        /// Saves the configured items and the CSV column settings.
        /// </summary>
        public void SaveConfiguration()
        {
            // XmlWriter.Create replaces any existing file.
            using (XmlWriter writer = XmlWriter.Create(this.ConfigurationFilePath, new XmlWriterSettings { Indent = true }))
            {
                writer.WriteStartElement("LoggingConfiguration");
                writer.WriteAttributeString("Version", ConfigurationFileVersion);

                foreach (LoggableItem item in this.ConfiguredLoggableItems)
                {
                    // Invariant culture keeps numbers readable back on any locale, matching
                    // LoadConfiguration.
                    LoggableItem.SaveItem(item, writer, CultureInfo.InvariantCulture);
                }

                // Written after the items; LoadConfiguration skips this element by name when
                // reading items.
                this.csvFileSettings.ToXml(writer);
                writer.WriteEndElement();
            }

            this.configurationFileChangesPending = false;
        }

        public void LoadConfiguration()
        {
            // Without the file, the current items and settings stay as they are.
            if (!File.Exists(this.ConfigurationFilePath))
            {
                return;
            }

            XmlDocument document = new XmlDocument();
            document.Load(this.ConfigurationFilePath);

            lock (this.loggingConfigurationMutex)
            {
                // The list is cleared and refilled under one lock, so readers never see a
                // half-loaded list.
                this.loggingConfigurationItems.Clear();

                foreach (XmlNode node in document.DocumentElement.ChildNodes)
                {
                    // The settings element is skipped, and any node LoadItem returns null for is
                    // dropped.
                    LoggableItem item = node.Name == CsvLogFileSettings.XmlElementName ? null : LoggableItem.LoadItem(node, CultureInfo.InvariantCulture);

                    if (item != null)
                    {
                        this.loggingConfigurationItems.Add(item);
                    }
                }
            }

            // The indexer returns the first child element with that name, or null.
            XmlNode settingsNode = document.DocumentElement[CsvLogFileSettings.XmlElementName];

            if (settingsNode != null)
            {
                // A missing attribute or an unknown enum name throws here, after the items have
                // been loaded and before the settings are replaced.
                this.csvFileSettings = new CsvLogFileSettings(
                    (CsvLogFileSettings.TimeFormat)Enum.Parse(typeof(CsvLogFileSettings.TimeFormat), settingsNode.Attributes["TimeColumnFormat"].Value),
                    (CsvLogFileSettings.NumberOfDecimals)Enum.Parse(typeof(CsvLogFileSettings.NumberOfDecimals), settingsNode.Attributes["Precision"].Value));
            }

            this.configurationFileChangesPending = false;
            // Keeps the map item if it is still configured, else picks the first item.
            determineMapDisplayLoggableItem();
        }

        private void loggingThreadRun()
        {
            while (!this.shutdownRequested)
            {
                try
                {
                    List<LogSnapshot> itemsToSave;

                    lock (this.snapshots.SyncLock)
                    {
                        // The queue is drained in one step under its lock, so triggers are blocked
                        // only for the copy.
                        itemsToSave = this.snapshots.ToList();
                        this.snapshots.Clear();
                    }

                    // The flag is read after draining. When Stop lands between passes, the next
                    // pass writes the remaining rows and completes the file in one call.
                    bool stopped = !this.loggingActive;

                    // A stopped log with no rows left is still completed once, while an active
                    // file exists.
                    if (itemsToSave.Count > 0 || (stopped && this.activeLogFile != null))
                    {
                        writeToLog(itemsToSave, this.logId, stopped);
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged and the loop keeps running; rows drained in that pass are
                    // not written.
                    this.StatusLog.LogError(ex);
                }

                Thread.Sleep(100);
            }
        }

        private void writeToLog(List<LogSnapshot> itemsToSave, int loggingId, bool clearActiveLogFile)
        {
            // The field is read once; startLogging may replace it while this runs.
            LogFile logFile = this.activeLogFile;

            if (logFile == null || logFile.LogId != loggingId)
            {
                return;
            }

            if (itemsToSave.Count > 0)
            {
                // Columns follow the current configured order, and the header uses the same order.
                List<LoggableItem> columns = this.ConfiguredLoggableItems.ToList();
                UnitSystem unitSystem = this.ScanTool.UnitSystem;
                CsvLogFileSettings settings = this.activecsvFileSettings ?? new CsvLogFileSettings();
                // Precision Three gives "F3", so 12.34567 becomes "12.346"; Auto uses "G".
                string valueFormat = settings.Precision == CsvLogFileSettings.NumberOfDecimals.Auto ? "G" : "F" + (int)settings.Precision;
                // The file is opened in append mode, and the header is written only when the file
                // is being created.
                bool newFile = !File.Exists(logFile.FilePath);

                using (StreamWriter writer = new StreamWriter(logFile.FilePath, true))
                {
                    if (newFile)
                    {
                        writer.WriteLine("Time," + string.Join(",", columns.Select(item => item.DescriptiveName + " (" + item.GetUnitsName(unitSystem) + ")")));
                    }

                    foreach (LogSnapshot snapshot in itemsToSave)
                    {
                        // In Seconds format, a snapshot taken 2.5 s after the log start is written
                        // as "2.500"; DateAndTime uses DefaultTimeFormatString.
                        string time = settings.TimeColumnFormat == CsvLogFileSettings.TimeFormat.DateAndTime
                            ? snapshot.Time.ToString(DefaultTimeFormatString, CultureInfo.InvariantCulture)
                            : (snapshot.Time - this.logStartTime).TotalSeconds.ToString("F3", CultureInfo.InvariantCulture);

                        writer.WriteLine(time + "," + string.Join(",", columns.Select(item =>
                        {
                            float value;
                            // An item with no value yet gives an empty cell, so the columns stay
                            // aligned.
                            return snapshot.ItemTable.TryGetValue(item, out value) ? value.ToString(valueFormat, CultureInfo.InvariantCulture) : string.Empty;
                        })));
                    }
                }
            }

            if (clearActiveLogFile)
            {
                // Clearing the active file stops the loop from completing it again, since the
                // thread's condition needs a non-null file.
                this.activeLogFile = null;
                OnCsvLogFileCompleted(new CsvLogFileEventArgs(logFile.FilePath, this.csvLogEntry));
            }
        }

        private void FuelCalculator_NewDistanceIncrementArrived(object sender, FuelCalculatorEventArgs e)
        {
        }

        private void PIDMonitor_PIDFrameCompleted(object sender, PIDFrameCompletedEventArgs e)
        {
            // Recorded playback frames never trigger rows.
            if (this.loggingActive && this.loggingTrigger == LoggingTrigger.PidFrame && !e.IsPlaybackData)
            {
                TakeSnapshot();
            }
        }

        private void ScanTool_AfterConnectionChanged(object sender, EventArgs e)
        {
            lock (this.loggingStateChangeMutex)
            {
                // Passing true lets a disconnect end a manually controlled log too.
                startOrStopLoggingOnStateChange(this.loggingSettingsProvider.Control, true);
            }
        }

        /// <summary>
        /// Keeps the latest value of each configured item showing the response's PID.
        /// </summary>
        private void PIDMonitor_NewPIDResponseArrived(object sender, PIDResponseEventArgs e)
        {
            // Playback responses and responses arriving while idle leave the table unchanged.
            if (!this.loggingActive || e.IsPlaybackData)
            {
                return;
            }

            // The value is converted once to the scan tool's unit system, which is the same system
            // writeToLog names in the header.
            float value = (float)e.PIDResponse.GetValue(this.ScanTool.UnitSystem);

            lock (this.loggingTableMutex)
            {
                // The configured item objects themselves become keys, which writeToLog later looks
                // up by column.
                foreach (PIDLoggableItem item in this.ConfiguredLoggableItems.OfType<PIDLoggableItem>().Where(item => item.PID.Equals(e.PIDResponse.PID)))
                {
                    this.lastLoggableItemTable[item] = value;
                }
            }
        }

        /// <summary>
        /// Pairs a file path with the log id it was created for.
        /// </summary>
        private class LogFile
        {
            private string startTimeLogPath;

            private int startLogId;

            public LogFile(string filePath, int logId)
            {
                this.FilePath = filePath;
                this.LogId = logId;
            }

            internal string FilePath { get; private set; }

            internal int LogId { get; private set; }

            public DateTime StartTime
            {
                set
                {
                    // Setting StartTime records the path derived from that time and the current
                    // LogId.
                    this.startTimeLogPath = LogHelpers.CreateLogPath(value);
                    this.startLogId = this.LogId;
                }
            }
        }

        static LoggingManager()
        {
            // Version written to the configuration file, the snapshot cap, the threshold and the
            // time-column format.
            ConfigurationFileVersion = "1";
            MaxSnapshotsToCache = 1000;
            SnapshotCacheThreshold = 100;
            DefaultTimeFormatString = "yyyy-MM-dd HH:mm:ss.fff";
        }
    }

    /// <summary>
    /// A new instance with the default constructor has Seconds and Auto, the zero values of both
    /// enums.
    /// </summary>
    public class CsvLogFileSettings
    {
        public const TimeFormat DefaultTimeColumnFormat = TimeFormat.Seconds;

        private TimeFormat timeColumnFormat;

        private NumberOfDecimals precision;

        public CsvLogFileSettings()
        {
        }

        public CsvLogFileSettings(TimeFormat timeColumnFormat, NumberOfDecimals precision)
        {
            this.TimeColumnFormat = timeColumnFormat;
            this.Precision = precision;
        }

        public TimeFormat TimeColumnFormat { get; private set; }

        public NumberOfDecimals Precision { get; private set; }

        internal const string XmlElementName = "CsvFileSettings";

        /// <summary>
        /// Enum names are written as attribute values, which LoadConfiguration reads back with
        /// Enum.Parse.
        /// </summary>
        internal void ToXml(XmlWriter writer)
        {
            writer.WriteStartElement(XmlElementName);
            writer.WriteAttributeString("TimeColumnFormat", this.TimeColumnFormat.ToString());
            writer.WriteAttributeString("Precision", this.Precision.ToString());
            writer.WriteEndElement();
        }

        /// <summary>
        /// One to Five equal 1 to 5, so the int cast in writeToLog gives the decimal count; Two
        /// becomes "F2".
        /// </summary>
        public enum NumberOfDecimals
        {
            [GeneralResourcefulDescription(StringsKeys.AutomaticText)]
            Auto = 0,
            [Description("1")]
            One,
            [Description("2")]
            Two,
            [Description("3")]
            Three,
            [Description("4")]
            Four,
            [Description("5")]
            Five
        }

        public enum TimeFormat
        {
            Seconds,
            [Description("Date and Time")]
            DateAndTime
        }
    }

    /// <summary>
    /// Holds one row: the copied value table and its capture time.
    /// </summary>
    public class LogSnapshot
    {
        private Dictionary<LoggableItem, float> itemTable;

        public LogSnapshot(Dictionary<LoggableItem, float> itemTable)
        {
            this.ItemTable = itemTable;
        }

        /// <summary>
        /// Built by TakeSnapshot as a copy of the latest-value table.
        /// </summary>
        public Dictionary<LoggableItem, float> ItemTable{get;}

        /// <summary>
        /// When the snapshot was taken.
        /// </summary>
        public DateTime Time { get; } = DateTime.Now;
    }
}
