using WelmeBex.OBD2;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using WelmeBex.Utilities.Logging;
using WelmeBex.Utilities.Filter;

namespace WelmeBex.Utilities
{
    /// <summary>
    /// Polls PIDs through registered readers, numbers each completed frame, and raises response,
    /// frame, timing, pause and lost-communication events to listeners.
    /// </summary>
    public class PIDMonitor
    {
        private static readonly string SettingsFileVersion;

        #region Helper Classes
        /// <summary>
        /// Pairs a PID result with the frame number it was read in; both members are write-only
        /// from outside.
        /// </summary>
        private class PIDResultQueueItem
        {
            private PIDResult result;
            private int frameNumber;

            public PIDResult Result
            {
                set
                {
                    result = value;
                }
            }

            public int FrameNumber
            {
                set
                {
                    frameNumber = value;
                }
            }
        }
        #endregion

        #region Members

        #region Private Members
        private ScanTool scanTool;
        private DebugLogger debugLog;
        private object pidListLock;

        private Stopwatch stopWatch;
        private static readonly int KeepAliveRate;

        private SinglePoleIIRFilter averageMonitorPIDsPerSecondFilter;

        private List<IReadPIDs> pidReaders;
        private PIDMonitorConfig autoModeConfig;
        /// <summary>
        /// Volatile so a shutdown request set on one thread is seen by the reader and dispatcher
        /// threads without a lock.
        /// </summary>
        private volatile bool shutdownRequested;
        private Thread pidReaderThread;
        private Thread pidDispatcherThread;
        private LockableQueue<PIDResultQueueItem> pidResultQueue;
        private bool updatingAutoModeConfig;

        private int frameNumber;
        /// <summary>
        /// Static, so the dwell time set through DwellTimeMSec is shared by every monitor instance.
        /// </summary>
        private static int updateRateMSec;
        private bool pollingPIDs;
        private bool paused;

        private PIDPriorityMap pidPriorityMap;


        private bool keepAliveRunning;
        private bool keepAliveEnabledOverride;
        private bool keepAliveEnabledUser;
        #endregion

        #region Public Members
        /// <summary>
        /// Gets the frame number
        /// </summary>
        public int FrameNumber 
        { 
            get 
            { 
                return frameNumber; 
            } 
        }

        /// <summary>
		/// Sets the amount of dwell time in milliseconds between PID updates
		/// </summary>
		public static int DwellTimeMSec 
        { 
            set 
            { 
                updateRateMSec = value; 
            } 
        }

        /// <summary>
		/// Sets whether PIDs are being polled.
		/// </summary>
		public bool PollingPIDs
        {
            set
            {
                // The flag is stored even when not paused; the single read below only happens
                // while paused.
                pollingPIDs = value;

                // While paused, setting this property performs one read pass over every reader and
                // dispatches the results as fresh frames.
                if (paused)
                {
                    // Iterates a snapshot so a reader registering or unregistering during the pass
                    // does not invalidate the enumeration.
                    var pidReadersTemp = new List<IReadPIDs>(pidReaders);

                    foreach (IReadPIDs pidReader in pidReadersTemp)
                    {
                        PIDResult pidResult = pidReader.ReadPID();

                        if (pidResult != null && pidResult.PIDResponses != null)
                        {
                            // Each successful reader result gets its own frame number, so one pass
                            // over three readers advances the frame count by three.
                            frameNumber++;
                            // Marked as live data, not playback, so listeners treat it like a
                            // normal polled reading.
                            DispatchPIDResponse(pidResult.PIDResponses, frameNumber, false);
                            DispatchFrameComplete(frameNumber, false);
                            Logger.PrePendMessage(null, "Get a single PID Result");
                        }
                        else
                        {
                            // A null result or null response list counts as a failed read and goes
                            // through the shared exception path instead of being dispatched.
                            handleException(new Exception("Error Get A Single Loop"));
                        }
                    }
                }
            }
        }

        /// <summary>
		/// Gets or sets polling mode to paused
		/// </summary>
		public bool IsPaused
        {
            get
            {
                return paused;
            }
            private set
            {
                // Pausing drops the references to the reader and dispatcher threads; it does not
                // join or stop them here.
                paused = value;
                if (paused)
                {
                    pidReaderThread = null;
                    pidDispatcherThread = null;
                }
            }
        }

        /// <summary>
		/// Gets the PID priority map.
		/// </summary>
		/// <value>The PID priority map.</value>
		public PIDPriorityMap PIDPriorityMap
        {
            get
            {
                return pidPriorityMap;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="WelmeBex.Utilities.PIDMonitor"/> keep alive enabled.
        /// </summary>
        public bool KeepAliveEnabled
        {
            get
            {
                return keepAliveEnabledUser;
            }
            set
            {
                keepAliveEnabledUser = value;
            }
        }

        private bool KeepAliveEnabledInternal    
        {
            get
            {
                // Keep-alive runs if either the user asked for it or an internal override forces
                // it, so clearing the user flag alone does not turn it off.
                return keepAliveEnabledOverride || keepAliveEnabledUser;
            }
        }
        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public PIDMonitor (ScanTool scanTool, DebugLogger debugLogger)
            : this(scanTool, debugLogger, false)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public PIDMonitor (ScanTool scanTool, DebugLogger debugLogger, bool keepAliveEnabled)
        {
            this.scanTool = scanTool;
            debugLog = debugLogger;
            keepAliveEnabledUser = keepAliveEnabled;
            pidListLock = new object();
            stopWatch = new Stopwatch();
            pidReaders = new List<IReadPIDs>();
            autoModeConfig = new PIDMonitorConfig();
            pidResultQueue = new LockableQueue<PIDResultQueueItem>();
            pidPriorityMap = new PIDPriorityMap();
            // Any priority change rebuilds the auto-mode configuration, same as an explicit
            // refresh.
            pidPriorityMap.PIDPriorityChanged += pidPriorityMap_PIDPriorityChanged;
        }
        #endregion

        #region Public Methods
        public void Shutdown ()
        {
        }

        public void SetCulture (CultureInfo cultureInfo)
        {
        }

        private void monitorRun ()
        {
        }

        private void pidDispatcherRun ()
        {
        }

        private void updateAllCalculatedPIDs (List<Tuple<CalculatedPID, bool>> calculatedPidsToRead, GenericPIDResponse response, int frameNumber)
        {
        }

        private void updateAllCalculatedPIDRecursively (List<Tuple<CalculatedPID, bool>> calculatedPidsToRead, int index, PIDResponse pidResponse, int frameNumber)
        {
        }

        private void startKeepAlive ()
        {
        }

        private void keepAlive ()
        {
        }

        private void handleException (Exception ex)
        {
        }

        private void throttleReadingPidsIfNecessary ()
        {
        }

        public void DispatchPIDResponse (params GenericPIDResponse[] pidResponses)
        {
        }

        /// <summary>
        /// DispatchPIDResponse
        /// </summary>
        internal void DispatchPIDResponse (IEnumerable<GenericPIDResponse> responses, int frame, bool isPlaybackData)
        {
        }

        internal void DispatchFrameComplete (int frameNumber, bool isPlaybackData)
        {
        }

        /// <summary>
		/// Load settings stored in the preference file.
		/// </summary>
		/// <param name="applicationDataPath">Application data path.</param>
		public void LoadSettings (string applicationDataPath)
        {
        }

        /// <summary>
		/// Saves settings to the preference file.
		/// </summary>
		/// <param name="applicationDataPath">Application data path.</param>
		public void SaveSettings (string applicationDataPath)
        {
        }

        public void RegisterPIDReader (IReadPIDs pidReader)
        {
        }

        public void RefreshMonitoredPids ()
        {
            updateAutoModeConfig();
        }

        public void UnRegisterPIDReader (IReadPIDs pidReader)
        {
        }
        
        private void updateAutoModeConfig ()
        {
        }

        private void addAutoModePIDRecursive (PID pid, int level)
        {
        }

        private void pidReader_RequiredPIDsChanged (object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Pause this instance. This will cause the PID monitor to stop polling the ScanTool for new PID response. 
        /// </summary>
        public void Pause ()
        {
            // State changes before the event fires, so handlers reading IsPaused see the new
            // value.
            IsPaused = true;
            OnPausedStateChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Resume this instance. This will cause the PID monitor to start polling the ScanTool for new PID response. 
        /// </summary>
        public void Resume ()
        {
            IsPaused = false;
            OnPausedStateChanged(EventArgs.Empty);
        }
        #endregion

        #region EventHandlers
        /// <summary>
        /// Occurs when monitored PIDs changed.
        /// </summary>
        public event EventHandler MonitoredPIDsChanged;
        /// <summary>
        /// Called when Monitored PIDs changed.
        /// </summary>
        protected void OnMonitoredPIDsChanged(EventArgs e)
        {
            // The null check and the copy read the field separately; the handler is invoked from
            // the copy.
            if (MonitoredPIDsChanged != null)
            {
                var handler = MonitoredPIDsChanged;
                handler(this, e);
            }
        }

        /// <summary>
        /// Occurs when new pid response arrived (expected event) 
        /// </summary>
        public event EventHandler<PIDResponseEventArgs> NewPIDResponseArrived;
        /// <summary>
        /// Called when a new PIDResponse is read, containing calculated values.
        /// </summary>
        protected void OnNewPIDResponseArrived(PIDResponseEventArgs e)
        {
            if (NewPIDResponseArrived != null)
            {
                var handler = NewPIDResponseArrived;
                handler(this, e);
            }
        }

        /// <summary>
        /// Occurs when new pid timing is available.
        /// </summary>
        public event EventHandler<PIDMonitorTimingEventArgs> NewPIDTimingAvailable;
        /// <summary>
        /// Called when new timing information is available.
        /// </summary>
        protected void OnNewPIDTimingAvailable(PIDMonitorTimingEventArgs e)
        {
            if (NewPIDTimingAvailable != null)
            {
                var handler = NewPIDTimingAvailable;
                handler(this, e);
            }
        }

        /// <summary>
        /// Occurs when pid frame completed.
        /// </summary>
        public event EventHandler<PIDFrameCompletedEventArgs> PIDFrameCompleted;
        /// <summary>
        /// Called when new PID Monitor frame is completed.
        /// </summary>
        protected void OnPIDFrameCompleted(PIDFrameCompletedEventArgs e)
        {
            if (PIDFrameCompleted != null)
            {
                var handler = PIDFrameCompleted;
                handler(this, e);
            }
        }

        /// <summary>
        /// Occurs when paused state changed.
        /// </summary>
        public event EventHandler PausedStateChanged;
        /// <summary>
        /// Called when paused state is changed.
        /// </summary>
        protected void OnPausedStateChanged(EventArgs e)
        {
            if (PausedStateChanged != null)
            {
                var handler = PausedStateChanged;
                handler(this, e);
            }
        }

        /// <summary>
        /// Occurs when lost communication error occurred.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> LostCommunicationErrorOccurred;
        /// <summary>
        /// Called when exception error occurred (Generating a lost connection to the ScanTool event)
        /// </summary>
        protected void OnLostCommunicationErrorOccurred(ExceptionEventArgs e)
        {
            if (LostCommunicationErrorOccurred != null)
            {
                var handler = LostCommunicationErrorOccurred;
                handler(this, e);
            }
        }

        private void HandleConnectionChanged (object sender, ConnectionStateEventArgs e)
        {

        }

        private void HandleAfterConnectionChanged (object sender, ConnectionStateEventArgs e)
        {

        }

        private void pidPriorityMap_PIDPriorityChanged (object sender, PIDPriorityChangedEventArgs e)
        {
            updateAutoModeConfig();
        }
        #endregion
    }

    /// <summary>
    /// Holds the PIDs currently polled with their update settings, plus the calculated PIDs that
    /// depend on them.
    /// </summary>
    internal class PIDMonitorConfig
    {
        #region Members

        #region Private Members
        #endregion

        #region Public Members
		// PIDs that are deemed important
        internal Dictionary<PID, PIDUpdate> PIDsToMonitor 
        { 
            private set; 
            get; 
        }

		//PIDs that are deemed important AND have CalcPIDs
        internal Dictionary<CalculatedPID, int> CalculatedPIDs 
        { 
            private set; 
            get; 
        }
        #endregion
        #endregion

        #region Constructors
        public PIDMonitorConfig ()
        {
            PIDsToMonitor = new Dictionary<PID, PIDUpdate>();
            CalculatedPIDs = new Dictionary<CalculatedPID, int>();
        }
        #endregion

        #region Public Methods
        public void UpdatePID (PID pid, uint updateCycles)
        {
            // Unknown or null PIDs are ignored silently; this only changes the cycle of a PID
            // already being monitored.
            if (pid != null && PIDsToMonitor.ContainsKey(pid))
            {
                PIDsToMonitor[pid].UpdateCycle = updateCycles;
            }
        }

        /// <summary>
        /// Clean out irrelevant PIDs from the monitored PIDs.
        /// </summary>
        public void Purge ()
        {
        }

        /// <summary>
		/// Adds a PID to the monitored PIDs.
		/// </summary>
		/// <param name="pid">Pid.</param>
		public void AddPID (PID pid, uint updateCycles, int level)
        {
        }

        public void Clear ()
        {
        }
        #endregion
    }
}
