using WelmeBex.OBD2;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Xml;
using WelmeBex.Utilities.Logging;
using WelmeBex.Utilities.Filter;
using ConnectionState = Bluetooth.ConnectionState;

namespace WelmeBex.Utilities
{
    /// <summary>
    /// Polls PIDs through registered readers, numbers each completed frame, and raises response,
    /// frame, timing, pause and lost-communication events to listeners.
    /// </summary>
    public class PIDMonitor
    {
        private static readonly string SettingsFileVersion = "1";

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
                get
                {
                    return result;
                }
                set
                {
                    result = value;
                }
            }

            public int FrameNumber
            {
                get
                {
                    return frameNumber;
                }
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
        private CultureInfo culture;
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
            get
            {
                return updateRateMSec;
            }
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
            get
            {
                return pollingPIDs;
            }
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

                    foreach (PID pid in pidReadersTemp.Where(reader => reader.RequiredPIDs != null).SelectMany(reader => reader.RequiredPIDs).Distinct())
                    {
                        PIDResult pidResult = scanTool.ReadPID(pid);

                        if (pidResult != null && pidResult.PIDResponses != null)
                        {
                            // Each successful reader result gets its own frame number, so one pass
                            // over three readers advances the frame count by three.
                            frameNumber++;
                            // Marked as live data, not playback, so listeners treat it like a
                            // normal polled reading.
                            DispatchPIDResponse(pidResult.PIDResponses, frameNumber, false);
                            DispatchFrameComplete(frameNumber, false);
                            debugLog.AddDebugMessage("Get a single PID Result");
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
                else
                {
                    startThreads();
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
        /// The PIDs polled now (MonitoredPIDsChanged tells of changes).
        /// </summary>
        public PID[] MonitoredPIDs
        {
            get
            {
                lock (pidListLock)
                {
                    return autoModeConfig.PIDsToMonitor.Keys.ToArray();
                }
            }
        }

        /// <summary>
        /// The playback of recorded data that feeds this monitor (each new playback hands itself
        /// on when created).
        /// </summary>
        public DataLoggingPlayback Playback { get; internal set; }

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
            averageMonitorPIDsPerSecondFilter = new SinglePoleIIRFilter(0.9);
            scanTool.ConnectionStatusChanged += HandleConnectionChanged;
            // A monitor always has a playback; the one the host creates for it takes its place.
            new DataLoggingPlayback(scanTool, this, debugLogger);
        }
        #endregion

        #region Public Methods
        public void Shutdown ()
        {
            shutdownRequested = true;
            keepAliveRunning = false;

            Thread readerThread = pidReaderThread;
            Thread dispatcherThread = pidDispatcherThread;

            if (readerThread != null)
            {
                readerThread.Join(1000);
            }

            if (dispatcherThread != null)
            {
                dispatcherThread.Join(1000);
            }
        }

        public void SetCulture (CultureInfo cultureInfo)
        {
            // The polling threads take the culture on their next pass.
            culture = cultureInfo;
        }

        /// <summary>
        /// Starts the reader and dispatcher threads while connected and not paused; a thread whose
        /// reference is dropped (pause, disconnect) ends on its next pass.
        /// </summary>
        private void startThreads ()
        {
            if (shutdownRequested || paused || !scanTool.Connected)
            {
                return;
            }

            lock (pidListLock)
            {
                if (pidReaderThread == null)
                {
                    pidReaderThread = new Thread(monitorRun) { IsBackground = true, Name = "PIDMonitor" };
                    pidReaderThread.Start();
                }

                if (pidDispatcherThread == null)
                {
                    pidDispatcherThread = new Thread(pidDispatcherRun) { IsBackground = true, Name = "PIDDispatcher" };
                    pidDispatcherThread.Start();
                }
            }
        }

        private void monitorRun ()
        {
            Thread thisThread = Thread.CurrentThread;

            while (!shutdownRequested && pidReaderThread == thisThread)
            {
                try
                {
                    if (culture != null)
                    {
                        thisThread.CurrentCulture = culture;
                        thisThread.CurrentUICulture = culture;
                    }

                    PIDUpdate[] updates;

                    lock (pidListLock)
                    {
                        updates = autoModeConfig.PIDsToMonitor.Values.ToArray();
                    }

                    if (updates.Length > 0)
                    {
                        // One frame: every PID whose update cycle is due is read once, then the
                        // dispatcher is told the frame is complete.
                        int frame = frameNumber + 1;
                        int pidsRead = 0;

                        stopWatch.Restart();

                        foreach (PIDUpdate update in updates.Where(u => u.IsDue(frame)))
                        {
                            PIDResult result = scanTool.ReadPID(update.PID);
                            pidsRead++;

                            lock (pidResultQueue.SyncLock)
                            {
                                pidResultQueue.Enqueue(new PIDResultQueueItem { Result = result, FrameNumber = frame });
                            }
                        }

                        frameNumber = frame;

                        lock (pidResultQueue.SyncLock)
                        {
                            pidResultQueue.Enqueue(new PIDResultQueueItem { Result = null, FrameNumber = frame });
                        }

                        stopWatch.Stop();

                        double pidsPerSecond = pidsRead / Math.Max(stopWatch.Elapsed.TotalSeconds, 0.001);
                        OnNewPIDTimingAvailable(new PIDMonitorTimingEventArgs(stopWatch.Elapsed, pidsPerSecond, averageMonitorPIDsPerSecondFilter.AddSample(pidsPerSecond)));

                        throttleReadingPidsIfNecessary();
                    }
                    else
                    {
                        keepAlive();
                        Thread.Sleep(100);
                    }
                }
                catch (Exception ex)
                {
                    handleException(ex);
                    Thread.Sleep(1000);
                }
            }
        }

        private void pidDispatcherRun ()
        {
            Thread thisThread = Thread.CurrentThread;

            while (!shutdownRequested && pidDispatcherThread == thisThread)
            {
                PIDResultQueueItem item = null;

                lock (pidResultQueue.SyncLock)
                {
                    if (pidResultQueue.Count > 0)
                    {
                        item = pidResultQueue.Dequeue();
                    }
                }

                if (item == null)
                {
                    Thread.Sleep(5);
                    continue;
                }

                try
                {
                    // An item without a result marks the end of its frame.
                    if (item.Result == null)
                    {
                        DispatchFrameComplete(item.FrameNumber, false);
                    }
                    else
                    {
                        DispatchPIDResponse(item.Result.PIDResponses, item.FrameNumber, false);
                    }
                }
                catch (Exception ex)
                {
                    handleException(ex);
                }
            }
        }

        private void updateAllCalculatedPIDs (List<Tuple<PID, bool>> calculatedPidsToRead, GenericPIDResponse response, int frameNumber)
        {
            updateAllCalculatedPIDRecursively(calculatedPidsToRead, 0, response, frameNumber);
        }

        /// <summary>
        /// Offers the response to each calculated PID from index on; a new calculated value is
        /// dispatched and offered again, since one calculated PID may need another.
        /// </summary>
        private void updateAllCalculatedPIDRecursively (List<Tuple<PID, bool>> calculatedPidsToRead, int index, GenericPIDResponse pidResponse, int frameNumber)
        {
            if (index >= calculatedPidsToRead.Count)
            {
                return;
            }

            GenericPIDResponse calculated = calculatedPidsToRead[index].Item1.AddPIDResponse(pidResponse);

            if (calculated != null)
            {
                calculated.Frame = frameNumber;
                OnNewPIDResponseArrived(new PIDResponseEventArgs(calculated, frameNumber, calculatedPidsToRead[index].Item2));
                updateAllCalculatedPIDs(calculatedPidsToRead, calculated, frameNumber);
            }

            updateAllCalculatedPIDRecursively(calculatedPidsToRead, index + 1, pidResponse, frameNumber);
        }

        private void startKeepAlive ()
        {
            keepAliveRunning = true;
        }

        /// <summary>
        /// While nothing is polled, a request now and then keeps the adapter and bus awake.
        /// </summary>
        private void keepAlive ()
        {
            if (keepAliveRunning && KeepAliveEnabledInternal && scanTool.Connected)
            {
                scanTool.KeepAlive(false);
            }
        }

        private void handleException (Exception ex)
        {
            debugLog.AddDebugException(ex);
            OnLostCommunicationErrorOccurred(new ExceptionEventArgs(ex));
        }

        /// <summary>
        /// Waits the dwell time between two frames.
        /// </summary>
        private void throttleReadingPidsIfNecessary ()
        {
            if (updateRateMSec > 0)
            {
                Thread.Sleep(updateRateMSec);
            }
        }

        public void DispatchPIDResponse (params GenericPIDResponse[] pidResponses)
        {
            DispatchPIDResponse(pidResponses, frameNumber, false);
        }

        /// <summary>
        /// DispatchPIDResponse
        /// </summary>
        internal void DispatchPIDResponse (IEnumerable<GenericPIDResponse> responses, int frame, bool isPlaybackData)
        {
            List<Tuple<PID, bool>> calculatedPidsToRead;

            // Deeper calculated PIDs come first, so a value is ready before the PID needing it.
            lock (pidListLock)
            {
                calculatedPidsToRead = autoModeConfig.CalculatedPIDs.OrderByDescending(entry => entry.Value)
                    .Select(entry => Tuple.Create(entry.Key, isPlaybackData)).ToList();
            }

            foreach (GenericPIDResponse response in responses)
            {
                response.Frame = frame;
                OnNewPIDResponseArrived(new PIDResponseEventArgs(response, frame, isPlaybackData));
                updateAllCalculatedPIDs(calculatedPidsToRead, response, frame);
            }
        }

        internal void DispatchFrameComplete (int frameNumber, bool isPlaybackData)
        {
            OnPIDFrameCompleted(new PIDFrameCompletedEventArgs(frameNumber, isPlaybackData));
        }

        /// <summary>
		/// Load settings stored in the preference file.
		/// </summary>
		/// <param name="applicationDataPath">Application data path.</param>
		public void LoadSettings (string applicationDataPath)
        {
            string fileName = System.IO.Path.Combine(applicationDataPath, SettingsFileName);

            if (System.IO.File.Exists(fileName))
            {
                XmlDocument document = new XmlDocument();
                document.Load(fileName);
                pidPriorityMap.FromXml(document.DocumentElement, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
		/// Saves settings to the preference file.
		/// </summary>
		/// <param name="applicationDataPath">Application data path.</param>
		public void SaveSettings (string applicationDataPath)
        {
            using (XmlWriter writer = XmlWriter.Create(System.IO.Path.Combine(applicationDataPath, SettingsFileName), new XmlWriterSettings { Indent = true }))
            {
                writer.WriteStartElement("PIDMonitor");
                writer.WriteAttributeString("Version", SettingsFileVersion);
                pidPriorityMap.ToXml(writer, CultureInfo.InvariantCulture);
                writer.WriteEndElement();
            }
        }

        private const string SettingsFileName = "PIDMonitor.xml";

        public void RegisterPIDReader (IReadPIDs pidReader)
        {
            lock (pidListLock)
            {
                if (pidReaders.Contains(pidReader))
                {
                    return;
                }

                pidReaders.Add(pidReader);
            }

            pidReader.RequiredPIDsChanged += pidReader_RequiredPIDsChanged;
            updateAutoModeConfig();
        }

        public void RefreshMonitoredPids ()
        {
            updateAutoModeConfig();
        }

        public void UnRegisterPIDReader (IReadPIDs pidReader)
        {
            lock (pidListLock)
            {
                pidReaders.Remove(pidReader);
            }

            pidReader.RequiredPIDsChanged -= pidReader_RequiredPIDsChanged;
            updateAutoModeConfig();
        }
        
        /// <summary>
        /// Rebuilds the PIDs to poll from what every registered reader requires now.
        /// </summary>
        private void updateAutoModeConfig ()
        {
            lock (pidListLock)
            {
                if (updatingAutoModeConfig)
                {
                    return;
                }

                updatingAutoModeConfig = true;

                try
                {
                    autoModeConfig.Clear();

                    foreach (IReadPIDs pidReader in pidReaders)
                    {
                        PID[] requiredPIDs = pidReader.RequiredPIDs;

                        if (requiredPIDs != null)
                        {
                            foreach (PID pid in requiredPIDs)
                            {
                                addAutoModePIDRecursive(pid, 0);
                            }
                        }
                    }

                    // An active combination user PID is calculated from those of its PIDs the
                    // readers have polled (they require its PIDs, not the combination itself).
                    foreach (CombinationUserPID combination in UserPIDManager.GetPIDs().OfType<CombinationUserPID>().Where(pid => pid.IsActive && !autoModeConfig.CalculatedPIDs.ContainsKey(pid)))
                    {
                        autoModeConfig.CalculatedPIDs[combination] = 0;
                    }

                    autoModeConfig.Purge();
                }
                finally
                {
                    updatingAutoModeConfig = false;
                }
            }

            OnMonitoredPIDsChanged(EventArgs.Empty);
        }

        /// <summary>
        /// A read PID is polled; a calculated one is kept at its depth and its required PIDs are
        /// added one level deeper.
        /// </summary>
        private void addAutoModePIDRecursive (PID pid, int level)
        {
            if (pid == null)
            {
                return;
            }

            if (pid.IsCalculated)
            {
                int knownLevel;

                if (!autoModeConfig.CalculatedPIDs.TryGetValue(pid, out knownLevel) || knownLevel < level)
                {
                    autoModeConfig.CalculatedPIDs[pid] = level;
                }

                foreach (PID requiredPID in pid.GetRequiredPIDs())
                {
                    if (!requiredPID.Equals(pid))
                    {
                        addAutoModePIDRecursive(requiredPID, level + 1);
                    }
                }
            }
            else
            {
                autoModeConfig.AddPID(pid, pidPriorityMap.GetPIDPriority(pid), level);
            }
        }

        private void pidReader_RequiredPIDsChanged (object sender, EventArgs e)
        {
            updateAutoModeConfig();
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
            switch (e.ConnectionState)
            {
                case ConnectionState.Connected:
                    // Readers may require other PIDs once the vehicle's supported PIDs are known.
                    updateAutoModeConfig();
                    startKeepAlive();
                    startThreads();
                    break;
                case ConnectionState.Disconnected:
                    keepAliveRunning = false;
                    pidReaderThread = null;
                    pidDispatcherThread = null;
                    break;
            }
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
        internal Dictionary<PID, int> CalculatedPIDs 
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
            CalculatedPIDs = new Dictionary<PID, int>();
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
            // Calculated values and PIDs without a request are never read from the vehicle.
            foreach (PID pid in PIDsToMonitor.Keys.Where(pid => pid.IsCalculated || string.IsNullOrEmpty(pid.RequestData)).ToList())
            {
                PIDsToMonitor.Remove(pid);
            }
        }

        /// <summary>
		/// Adds a PID to the monitored PIDs.
		/// </summary>
		/// <param name="pid">Pid.</param>
		public void AddPID (PID pid, uint updateCycles, int level)
        {
            if (!PIDsToMonitor.ContainsKey(pid))
            {
                PIDsToMonitor[pid] = new PIDUpdate(pid, updateCycles);
            }
        }

        public void Clear ()
        {
            PIDsToMonitor.Clear();
            CalculatedPIDs.Clear();
        }
        #endregion
    }
}
