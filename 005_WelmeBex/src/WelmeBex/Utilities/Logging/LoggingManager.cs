using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Timers;
using System.Xml;
using WelmeBex.OBD2;
using WelmeBex.Resources.Exceptions;
using WelmeBex.Resources.General;
using WelmeBex.Utilities.Fuel;
using WelmeBex.Utilities.Locations;
using WelmeBex.Utilities.Log;
using WelmeBex.Utilities.Miscellaneous;
using WelmeBex.Utilities.Reversibles;
using WelmeBex.Utilities.Settings;
using WelmeBex.Utilities.Sensors;
using WelmeBex.Utilities.StoredVehicles;
using WelmeBex.Utilities.TripManagement;
using Timer = System.Timers.Timer;

namespace WelmeBex.Utilities.Logging
{
    /// <summary>
    /// Records PID responses, sensor values and GPS positions as snapshots, queues them and writes
    /// them to CSV log files according to the configured items, trigger and column settings.
    /// </summary>
    public class LoggingManager : IReadPIDs, IReadSensors, IConfigureLogging, IConfiguredLoggableItems
    {
        private static readonly string ConfigurationFileVersion;

        private static readonly int MaxSnapshotsToCache;

        private static readonly int SnapshotCacheThreshold;

        /// <summary>
        /// Snapshots wait here between capture and being written to the log file.
        /// </summary>
        private LockableQueue<LogSnapshot> snapshots;

        private Dictionary<LoggableItem, float> lastLoggableItemTable;

        private List<LoggableItem> loggingConfigurationItems;

        private object loggingConfigurationMutex;

        private readonly string applicationDataDirectory;

        private LogFile activeLogFile;

        private Thread loggingThread;

        private bool shutdownRequested;

        private CSVLogEntry csvLogEntry;

        private string activeLogFileName;

        /// <summary>
        /// Volatile so the value written by one thread is seen by the logging thread without a
        /// lock.
        /// </summary>
        private volatile int logId;

        private Timer sampleTimeTriggerTimer;

        private LoggingTrigger loggingTrigger;

        private int loggingSampleTime;

        private object loggingTableMutex;

        private object loggingStateChangeMutex;

        private bool configurationFileChangesPending;

        protected ScanTool ScanTool;

        protected FuelCalculator FuelCalculator;

        protected PIDMonitor PIDMonitor;

        protected IStatusLog StatusLog;

        private ILoggingManagerSettingsProvider loggingSettingsProvider;

        /// <summary>
        /// Volatile for the same reason: it is read across threads to decide whether capture is
        /// running.
        /// </summary>
        private volatile bool loggingActive;

        public static readonly string DefaultTimeFormatString;

        public LoggingManager(string applicationDataDirectory, ScanTool scanTool, PIDMonitor pidMonitor,
            FuelCalculator fuelCalculator, IStatusLog statusLog,
            ILoggingManagerSettingsProvider loggingSettingsProvider)
        {
        }

        public bool LoggingEnabled{get;}

        public bool IsLoggingActive{get;}

        private void SetLoggingEnabled(bool enabled)
        {
        }

        public IEnumerable<LoggableItem> ConfiguredLoggableItems{get;}

        private LoggableItem FirstConfiguredItem{get;}

        public string ConfigurationFilePath{get;}

        public LockableQueue<LogSnapshot> Snapshots{get;}

        private bool loggingEnabled;

        public LoggableItem MapDisplayLoggableItem
        {
            get
            {
                return this.mapDisplayLoggableItem;
            }
            private set
            {
                // Read the current value once so the comparison and the assignment below refer to
                // the same item seen by this setter.
                var loggableItem = this.mapDisplayLoggableItem;
                // Raises MapDisplayLoggableItemChanged only on a real change; assigning the item
                // already shown never fires the event.
                if (loggableItem != value)
                {
                    this.mapDisplayLoggableItem = value;
                    // The event follows the field assignment, so handlers that read
                    // MapDisplayLoggableItem see the new item.
                    this.OnMapDisplayLoggableItemChanged(EventArgs.Empty);
                }
            }
        }

        private LoggableItem mapDisplayLoggableItem;

        public event EventHandler MapDisplayLoggableItemChanged;

        protected void OnMapDisplayLoggableItemChanged(EventArgs e)
        {
        }

        public event EventHandler<LogSnapshotEventArgs>NewSnapshotCaptured;

        protected void OnNewSnapshotCaptured(LogSnapshotEventArgs e)
        {
        }

        public event EventHandler<CsvLogFileEventArgs>CsvLogFileCompleted;

        protected void OnCsvLogFileCompleted(CsvLogFileEventArgs e)
        {
        }

        private CsvLogFileSettings activecsvFileSettings;

        public CsvLogFileSettings CsvFileSettings{private get;set;}

        private CsvLogFileSettings csvFileSettings;

        public bool IsLoggingGPSCoordinates{get;}

        public PID[]RequiredPIDs{get;}

        public event EventHandler RequiredPIDsChanged;

        protected void OnRequiredPIDsChanged(EventArgs e)
        {
        }

        public SensorMeasuringDevice[]RequiredSensors{get;}

        public event EventHandler RequiredSensorsChanged;

        protected void OnRequiredSensorsChanged(EventArgs e)
        {
        }

        public void Start()
        {
        }

        public void Stop()
        {
        }

        public void Shutdown()
        {
        }

        private void TakeSnapshot()
        {
        }

        public void DeleteAllCSVLogFiles(string vehicleStoragePath)
        {
        }

        private void configureLoggingTrigger(bool loggingActive)
        {
        }

        private void SampleTimeTriggerTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
        }

        public void AddItem(LoggableItem loggableItem)
        {
        }

        public void RemoveItem(LoggableItem loggableItem)
        {
        }

        public void RemoveAll()
        {
        }

        private void startOrStopLoggingOnStateChange(LoggingControl loggingControl, bool stopInManualMode = false)
        {
        }

        private void startLogging()
        { 
        }

        private void stopLogging()
        {
        }

        public void ReloadConfigurationOnNewEnhancedDiagnosticLoaded()
        {
        }

        public void LogNewLocation(DateTime time, Location location)
        {
        }

        public void SetMapDisplayLoggableItem(LoggableItem loggableItem)
        {
        }

        private void determineMapDisplayLoggableItem()
        {
        }

        public void SaveConfiguration()
        {
        }

        public void LoadConfiguration()
        {
        }

        private void loggingThreadRun()
        {
        }

        /// <summary>
        /// Writes a batch of snapshots to the log under the given logging id; clearActiveLogFile
        /// asks for the active file to be dropped once the batch is written.
        /// </summary>
        private void writeToLog(List<LogSnapshot> itemsToSave, int loggingId, bool clearActiveLogFile)
        {
        }

        private void FuelCalculator_NewDistanceIncrementArrived(object sender, FuelCalculatorEventArgs e)
        {
        }

        private void PIDMonitor_PIDFrameCompleted(object sender, PIDFrameCompletedEventArgs e)
        {
        }

        private void ScanTool_AfterConnectionChanged(object sender, EventArgs e)
        {
        }

        private void PIDMonitor_NewPIDResponseArrived(object sender, PIDResponseEventArgs e)
        {
        }

        /// <summary>
        /// Tracks the CSV file currently being written by the logging manager.
        /// </summary>
        private class LogFile
        {
            private string startTimeLogPath;

            private int startLogId;

            /// <summary>
            /// Holds the path of one CSV log file and the logging id it was opened under.
            /// </summary>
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
                    // Setting the start time records the log path derived from that time together
                    // with the LogId current at that moment; the start time itself is not kept and
                    // cannot be read back.
                    this.startTimeLogPath = LogHelpers.CreateLogPath(value);
                    // Pairs the start path with the id held when the start time was set, so a
                    // later change to LogId does not alter the recorded start id.
                    this.startLogId = this.LogId;
                }
            }
        }

        static LoggingManager()
        {
        }
    }

    /// <summary>
    /// Column options for CSV output: how the time column is formatted and how many decimals values
    /// get.
    /// </summary>
    public class CsvLogFileSettings
    {
        /// <summary>
        /// Seconds is the time format used when no other is chosen.
        /// </summary>
        public const TimeFormat DefaultTimeColumnFormat = TimeFormat.Seconds;

        private TimeFormat timeColumnFormat;

        private NumberOfDecimals precision;

        public CsvLogFileSettings()
        {
        }

        /// <summary>
        /// Both values can only be set here, so a settings object does not change after it is
        /// built.
        /// </summary>
        public CsvLogFileSettings(TimeFormat timeColumnFormat, NumberOfDecimals precision)
        {
            this.TimeColumnFormat = timeColumnFormat;
            this.Precision = precision;
        }

        public TimeFormat TimeColumnFormat { get; private set; }

        public NumberOfDecimals Precision { get; private set; }

        internal void ToXml(XmlWriter writer)
        {
        }

        public enum NumberOfDecimals
        {
            /// <summary>
            /// Auto is zero, so a default-initialised NumberOfDecimals is Auto; its label comes
            /// from the resource strings rather than a fixed Description.
            /// </summary>
            [GeneralResourcefulDescription(StringsKeys.AutomaticText)]
            Auto = 0,
            /// <summary>
            /// Each Description holds the digit count shown to the user for that precision.
            /// </summary>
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
            /// <summary>
            /// The label shown to the user for this option is "Date and Time".
            /// </summary>
            [Description("Date and Time")]
            DateAndTime
        }
    }

    /// <summary>
    /// One captured set of readings, each keyed by the loggable item it belongs to.
    /// </summary>
    public class LogSnapshot
    {
        private Dictionary<LoggableItem, float> itemTable;

        /// <summary>
        /// Keeps the dictionary it is given as is, so the caller should not change it after handing
        /// it over.
        /// </summary>
        public LogSnapshot(Dictionary<LoggableItem, float> itemTable)
        {
            this.ItemTable = itemTable;
        }

        public Dictionary<LoggableItem, float> ItemTable{get;}
    }
}
