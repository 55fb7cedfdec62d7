using WelmeBex.OBD2;
using System;
using System.Diagnostics;
using System.Globalization;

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
                // Inactive is the default whenever playback is not active or a stop has been
                // requested, even if the pause flag is still set.
                PlaybackState playbackState = PlaybackState.Inactive;
                if (IsPlaybackActive && !stopRecordedDataPlayback)
                {
                    // Pause only matters while playback is active and not stopping; otherwise it
                    // is reported as inactive.
                    if (pauseRecordedDataPlayback)
                    {
                        playbackState = PlaybackState.Paused;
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
            // Every button starts disabled; the playback state argument is not consulted before
            // returning.
            recordButtonEnabled = false;
            stopButtonEnabled = false;
            playButtonEnabled = false;
            pauseButtonEnabled = false;
            fastForwardButtonEnabled = false;
        }

        private void playbackRecordedData(DataPlayer dataPlayer)
        {
        }

        private void slowDownPlayback(double secondsFromStart, double lastSecondsFromStart, ref bool firstPoint)
        {
        }

        private void checkForAndPausePlayback(VehicleIdentifier vehicleIdentifier)
        {
        }

        /// <summary>
        /// Play
        /// </summary>
        /// <param name="dataLogPath">
        /// Data log path.
        /// </param>
        public void Play(String dataLogPath)
        {
        }

        public void Stop()
        {
        }

        /// <summary>
        /// Pause playback
        /// </summary>
        public void Pause()
        {
        }

        /// <summary>
        /// Resume playback
        /// </summary>
        public void Resume()
        {
        }

        /// <summary>
        /// Toggles the fast forward playback mode.
        /// </summary>
        /// <param name="on">If set to <c>true</c> then playback is sent to the PIDMonitor at speeds that the PIDMonitor can handle.</param>
        public void FastForward(bool on)
        {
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
        }
        #endregion
    }
}
