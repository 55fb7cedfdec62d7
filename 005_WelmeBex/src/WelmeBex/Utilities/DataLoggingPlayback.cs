using WelmeBex.OBD2;
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace WelmeBex.Utilities
{
    using Logging;
    using Logging.Data;
    using Resources;

    /// <summary>
    /// Replays a recorded data log into the PID monitor and reports playback state changes to
    /// listeners.
    /// </summary>
    public class DataLoggingPlayback
    {
        private ScanTool scanTool;
        private PIDMonitor pidMonitor;

        private DebugLogger debugLog;

        private bool stopRecordedDataPlayback;
        private bool pauseRecordedDataPlayback;
        private bool playbackInRealTime;

        private CultureInfo lastSetCulture;
        private PlaybackState lastPlaybackState;

        #region Properties
        /// <summary>
        /// Gets a value indicating whether this instance is playback active.
        /// </summary>
        public bool IsPlaybackActive
        {
            get
            {
                return playbackActive;
            }
        }

        /// <summary>
        /// Gets state of the playback.
        /// </summary>
        public PlaybackState PlaybackState
        {
            get
            {
                // Stopped is the default whenever playback is not active or a stop has been
                // requested, even if the pause flag is still set.
                PlaybackState playbackState = PlaybackState.Stopped;
                if (IsPlaybackActive && !stopRecordedDataPlayback)
                {
                    // Pause only matters while playback is active and not stopping; otherwise it
                    // is reported as inactive.
                    if (pauseRecordedDataPlayback)
                    {
                        playbackState = PlaybackState.Paused;
                    }
                    else if (!playbackInRealTime)
                    {
                        playbackState = PlaybackState.FastForward;
                    }
                    else
                    {
                        playbackState = PlaybackState.Playing;
                    }
                }

                return playbackState;
            }
        }

        private bool playbackActive;
        private double playbackTimeRemaining;
        private String fileName;
        private UnitSystem unitSystem;

        /// <summary>
        /// Gets the playback time remaining for the current datalog file.
        /// </summary>
        public double PlaybackTimeRemaining
        {
            get
            {
                return playbackTimeRemaining;
            }
        }

        /// <summary>
        /// Gets the current data logging data file.
        /// </summary>
        /// <value>The name of the file.</value>
        public String FileName
        {
            get
            {
                return fileName;
            }
            private set
            {
                fileName = value;
            }
        }

        /// <summary>
        /// Gets or sets the unit system.
        /// </summary>
        /// <value>The unit system.</value>
        public UnitSystem UnitSystem
        {
            get
            {
                return unitSystem;
            }
            private set
            {
                unitSystem = value;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Initializes a new instance of the <see cref="WelmeBex.Utilities.DataLoggingPlayback"/> class.
        /// </summary>
        /// <param name='scanTool'>
        /// Scan tool.
        /// </param>
        /// <param name='pidMonitor'>
        /// Pid monitor.
        /// </param>
        /// <param name='debugLogger'>
        /// Debug logger.
        /// </param>
        internal DataLoggingPlayback(ScanTool scanTool, PIDMonitor pidMonitor, DebugLogger debugLogger)
        {
            this.scanTool = scanTool;
            this.pidMonitor = pidMonitor;
            this.debugLog = debugLogger;
            this.playbackInRealTime = true;

            // The monitor's pages reach the playback through PIDMonitor.Playback.
            pidMonitor.Playback = this;
        }

        /// <summary>
        /// Set culture used for this object and all owned object.
        /// </summary>
        internal void SetCulture(CultureInfo cultureInfo)
        {
            lastSetCulture = cultureInfo;
        }

        /// <summary>
        /// Gets the button states.
        /// </summary>
        /// <param name="playbackState">Playback state.</param>
        /// <param name="recordButtonEnabled">If set to <c>true</c> record button enabled.</param>
        /// <param name="stopButtonEnabled">If set to <c>true</c> stop playback button enabled.</param>
        /// <param name="playButtonEnabled">If set to <c>true</c> play button enabled.</param>
        /// <param name="pauseButtonEnabled">If set to <c>true</c> pause playback button enabled.</param>
        /// <param name="fastForwardButtonEnabled">If set to <c>true</c> fast forward button enabled.</param>
        public void GetButtonStates(PlaybackState playbackState, out bool recordButtonEnabled,
                                    out bool stopButtonEnabled, out bool playButtonEnabled, out bool pauseButtonEnabled, out bool fastForwardButtonEnabled)
        {
            // Recording is offered only while nothing plays; a running playback can be stopped,
            // paused while it moves and resumed or played while paused.
            bool running = playbackState != PlaybackState.Stopped;

            recordButtonEnabled = !running;
            stopButtonEnabled = running;
            playButtonEnabled = !running || playbackState == PlaybackState.Paused;
            pauseButtonEnabled = playbackState == PlaybackState.Playing || playbackState == PlaybackState.FastForward;
            fastForwardButtonEnabled = running;
        }

        /// <summary>
        /// Feeds the recorded responses to the PID monitor in their order, one frame after the
        /// other, keeping the recorded pace unless fast forward is on.
        /// </summary>
        private void playbackRecordedData(RecordedData dataPlayer)
        {
            VehicleIdentifier vehicleIdentifier = new VehicleIdentifier(dataPlayer.VIN, null, null, null, null);

            try
            {
                var responses = dataPlayer.Responses;
                DateTime startTime = responses.Count > 0 ? responses[0].Time : DateTime.Now;
                double totalSeconds = responses.Count > 0 ? (responses[responses.Count - 1].Time - startTime).TotalSeconds : 0;
                double lastSecondsFromStart = 0;
                bool firstPoint = true;
                int frame = 0;
                var pidsOfFrame = new System.Collections.Generic.HashSet<PID>();

                RaiseRecordedPlaybackChangedEvent(vehicleIdentifier);

                foreach (PIDResponse response in responses)
                {
                    checkForAndPausePlayback(vehicleIdentifier);

                    if (stopRecordedDataPlayback)
                    {
                        break;
                    }

                    double secondsFromStart = (response.Time - startTime).TotalSeconds;
                    slowDownPlayback(secondsFromStart, lastSecondsFromStart, ref firstPoint);
                    lastSecondsFromStart = secondsFromStart;
                    playbackTimeRemaining = totalSeconds - secondsFromStart;

                    // The recording keeps no frame numbers: a PID read again starts the next frame.
                    if (!pidsOfFrame.Add(response.PID))
                    {
                        pidMonitor.DispatchFrameComplete(frame, true);
                        frame++;
                        pidsOfFrame.Clear();
                        pidsOfFrame.Add(response.PID);
                    }

                    response.UnitSystem = UnitSystem;
                    pidMonitor.DispatchPIDResponse(new GenericPIDResponse[] { response }, frame, true);
                }

                pidMonitor.DispatchFrameComplete(frame, true);
            }
            catch (Exception ex)
            {
                debugLog.AddDebugException(ex);
            }
            finally
            {
                playbackActive = false;
                playbackTimeRemaining = 0;
                RaiseRecordedPlaybackChangedEvent(vehicleIdentifier);
            }
        }

        /// <summary>
        /// Waits as long as the recording took between two responses; fast forward does not wait.
        /// </summary>
        private void slowDownPlayback(double secondsFromStart, double lastSecondsFromStart, ref bool firstPoint)
        {
            if (firstPoint)
            {
                firstPoint = false;
                return;
            }

            double waitSeconds = secondsFromStart - lastSecondsFromStart;

            if (playbackInRealTime && waitSeconds > 0)
            {
                Thread.Sleep(TimeSpan.FromSeconds(waitSeconds));
            }
        }

        /// <summary>
        /// Holds the playback while it is paused, until it is resumed or stopped.
        /// </summary>
        private void checkForAndPausePlayback(VehicleIdentifier vehicleIdentifier)
        {
            while (pauseRecordedDataPlayback && !stopRecordedDataPlayback)
            {
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Play
        /// </summary>
        /// <param name="dataLogPath">
        /// Data log path.
        /// </param>
        public void Play(String dataLogPath)
        {
            if (playbackActive)
            {
                return;
            }

            RecordedData recordedData = RecordedData.Load(dataLogPath);

            FileName = dataLogPath;
            UnitSystem = scanTool.UnitSystem;
            stopRecordedDataPlayback = false;
            pauseRecordedDataPlayback = false;
            playbackActive = true;

            Thread playbackThread = new Thread(() => playbackRecordedData(recordedData)) { IsBackground = true, Name = "DataLoggingPlayback" };

            if (lastSetCulture != null)
            {
                playbackThread.CurrentCulture = lastSetCulture;
                playbackThread.CurrentUICulture = lastSetCulture;
            }

            playbackThread.Start();
        }

        public void Stop()
        {
            stopRecordedDataPlayback = true;
        }

        /// <summary>
        /// Pause playback
        /// </summary>
        public void Pause()
        {
            pauseRecordedDataPlayback = true;
            RaiseRecordedPlaybackChangedEvent(new VehicleIdentifier());
        }

        /// <summary>
        /// Resume playback
        /// </summary>
        public void Resume()
        {
            pauseRecordedDataPlayback = false;
            RaiseRecordedPlaybackChangedEvent(new VehicleIdentifier());
        }

        /// <summary>
        /// Toggles the fast forward playback mode.
        /// </summary>
        /// <param name="on">If set to <c>true</c> then playback is sent to the PIDMonitor at speeds that the PIDMonitor can handle.</param>
        public void FastForward(bool on)
        {
            playbackInRealTime = !on;
            RaiseRecordedPlaybackChangedEvent(new VehicleIdentifier());
        }
        #endregion

        #region Events
        /// <summary>
        /// Occurs when recorded playback changed.
        /// </summary>
        public event EventHandler<RecordedDataPlayBackEventArgs> RecordedPlaybackChanged;
        /// <summary>
        /// Called when recorded playback changed.
        /// </summary>
        /// <param name='e'>
        /// Event arguments.
        /// </param>
        protected void OnRecordedPlaybackChanged(RecordedDataPlayBackEventArgs e)
        {
            // Copies the delegate before testing it so the call uses the same handler list that
            // was checked.
            var handler = RecordedPlaybackChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void RaiseRecordedPlaybackChangedEvent(VehicleIdentifier vehicleIdentifier)
        {
            PlaybackState playbackState = PlaybackState;

            OnRecordedPlaybackChanged(new RecordedDataPlayBackEventArgs(IsPlaybackActive, playbackState, lastPlaybackState, FileName, vehicleIdentifier));

            lastPlaybackState = playbackState;
        }
        #endregion
    }
}
