using System;
using System.Runtime.CompilerServices;
using System.Threading;
using WelmeBex.OBD2;
using ConnectionState = Bluetooth.ConnectionState;

namespace WelmeBex.Utilities
{
    /// <summary>
    /// Times a run from the start speed up to the speed thresholds, using a 10 ms timer tick rather
    /// than the arrival times of PID responses.
    /// </summary>
    public class DeltaSpeedTimer : IReadPIDs, IDisposable
    {
        protected static readonly int TimePrecisionMs = 10;
        public static readonly double DefaultStartingSpeed = 0;
        public static readonly double DefaultStoppingSpeed = 60;
        /// <summary>
        /// 60000 ms, so a run is auto-failed only after 60 s with zero speed and the first
        /// threshold still not reached.
        /// </summary>
        protected static readonly long ReactionTimeLimitBeforeAutoReset = 60000;
        protected object timerSyncLock = new object();
        protected long totalTimeMs = 0;
        protected Timer timer = null;
        protected PIDMonitor pidMonitor;
        protected ScanTool scanTool;
        protected WelmeBex.OBD2.PID[] requiredPIDs;
        protected System.Collections.Generic.List<PerformanceThreshold> speedThresholds;
        protected double currentSpeed;
        protected enum TriggerState
        {
            Armed, // We are waiting for a change in the speed to start everything off.
            Triggered, // The test was triggered and is now reading speeds and elapsed time.
            Stopped // The test is over and is now waiting to be reset.
        }
        /// <summary>
        /// Volatile because the timer callback reads this while the event handlers and the UI
        /// thread write it.
        /// </summary>
        protected volatile TriggerState triggerState = TriggerState.Armed;
        protected IStatusLog statusLog;

        private bool isEnabled = false;
        private bool autoDisable = false;
        private double startSpeedThreshold = DefaultStartingSpeed;
        private double stopSpeedThreshold = DefaultStoppingSpeed;
        public bool IsEnabled
        {
            // Setting the same value again does nothing; disabling also clears the results.
            set
            {
                if (isEnabled == value)
                    return;
                
                SetIsEnabled(value);

                if (!isEnabled)
                    ResetResults();
            }
        }

        public bool AutoDisable
        {
            set
            {
                autoDisable = value;
            }
        }

        /// <summary>
        /// A start speed at or above the stop speed falls back to the default of 0 instead of being
        /// rejected.
        /// </summary>
        public double StartSpeedThreshold
        {
            set
            {
                //Don't allow setting of starting speed to be greater than or equal to the stopping speed
                //should stay less than the stop threshold.
                if (value >= stopSpeedThreshold)
                    startSpeedThreshold = DefaultStartingSpeed;
                else
                    startSpeedThreshold = value;
            }

        }
        /// <summary>
        /// A stop speed at or below the start speed falls back to the default of 60.
        /// </summary>
        public double StopSpeedThreshold
        {
            set
            {
                //Don't allow setting of stopping speed to be less than or equal to the starting speed
                //should stay greater than the start threshold.
                if (value <= startSpeedThreshold)
                    stopSpeedThreshold = DefaultStoppingSpeed;
                else
                    stopSpeedThreshold = value;
            }
        }

        public WelmeBex.OBD2.PID[] RequiredPIDs => requiredPIDs;
        public PerformanceTimerStatus Status { get; protected set; } = PerformanceTimerStatus.Idle;

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DeltaSpeedTimer(PIDMonitor pidMonitor, ScanTool scanTool, IStatusLog statusLog)
        {
            this.pidMonitor = pidMonitor;
            this.scanTool = scanTool;
            this.statusLog = statusLog;
            ResetResults();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void initSpeedThresholds()
        {
            speedThresholds = new System.Collections.Generic.List<PerformanceThreshold>();
            speedThresholds.Add(new PerformanceThreshold(60.0, true));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Start()
        {
            if (speedThresholds == null || speedThresholds.Count == 0)
                initSpeedThresholds();

            // 'Start' is performed prior to updating of the readings.  Therefore, do not attempt to check for stop
            // conditions.  Making the update before the checking was a major modification to the way this utility
            // works.  Can't really risk modification at this point.

            lock (timerSyncLock)
            {
                //Become idle
                timer?.Dispose();
                timer = null;


                //Set status to idle & raised event for idle
                Status = PerformanceTimerStatus.Idle;
                OnPerformanceTimerStatusUpdated(new PerformanceTimerStatusEventArgs(Status));

                //Keep the configured speed thresholds and reset all performance measurements to 0
                //Reset SpeedThresholds
                foreach (PerformanceThreshold pt in speedThresholds)
                    pt.Reset();

                //Initialize 'totalTimeMs' to '-TimePrecisionMs' so the first action row is at time zero.
                totalTimeMs = -TimePrecisionMs;

                SetTriggerAndResetThresholds();

                //Start ticking
                timer = new Timer(TimerTickCallback, null, 0, TimePrecisionMs);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ResetResults()
        {
            if (speedThresholds != null)
                speedThresholds.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void SetTriggerAndResetThresholds()
        {
            triggerState = TriggerState.Armed;

            //Reset Performance Threshold
            foreach (PerformanceThreshold pt in speedThresholds)
                pt.Reset();
        }
        /// <summary>
        /// Reports a failed run: the state is stopped, the timer is disposed, and thresholds are
        /// updated at speed 0 so the results show what was not reached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void StopWithUnsuccessfulRunCompletedEvent()
        {
            triggerState = TriggerState.Stopped;
            timer?.Dispose();
            timer = null;
            Status = PerformanceTimerStatus.Completed;
            UpdateSpeedThresholds(0);

            var runCompleted = new RunCompletedEventArgs(SpeedThresholdResultsList.Wrap(speedThresholds), false);
            OnPerformanceTimerStatusUpdated(new PerformanceTimerStatusEventArgs(Status));
            OnRunCompleted(runCompleted);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void SetStatusAndRaiseEventFromTriggerState(TriggerState state)
        {
            switch (state)
            {
                case TriggerState.Armed:
                    Status = PerformanceTimerStatus.Armed;
                    break;

                case TriggerState.Triggered:
                    Status = PerformanceTimerStatus.Running;
                    break;

                case TriggerState.Stopped:
                    Status = PerformanceTimerStatus.Completed;
                    break;
            }

            OnPerformanceTimerStatusUpdated(new PerformanceTimerStatusEventArgs(Status));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void SetIsEnabled(bool isEnabled)
        {
            // Throws if the vehicle speed PID is unsupported, before any handlers are attached.
            if (isEnabled == true)
            {
                //Reset PID values
                pidMonitor.ResetPIDValues(scanTool);

                //Required PIDs:
                requiredPIDs = new WelmeBex.OBD2.PID[1];
                requiredPIDs[0] = scanTool.PIDPool.Find(PIDS.VehicleSpeed);
                if (requiredPIDs[0] == null)
                    throw new InvalidOperationException("Cannot mark delta speed timer as Enabled, as Vehicle Speed PID not supported");

                //Custom Timer
                Start();
                OnRunStarted(EventArgs.Empty);

                //Attach Event Handlers
                pidMonitor.NewPIDResponseArrived += HandleNewPIDResponseArrived;
                scanTool.ConnectionStatusChanged += HandleScanToolStatusConnectionChanged;
            }
            else
            {
                triggerState = TriggerState.Stopped;
                timer?.Dispose();
                timer = null;

                pidMonitor.NewPIDResponseArrived -= HandleNewPIDResponseArrived;
                scanTool.ConnectionStatusChanged -= HandleScanToolStatusConnectionChanged;


                Status = PerformanceTimerStatus.Idle;
            }

            //Raise Event & Set IsEnabled
            this.isEnabled = isEnabled;
            OnIsEnabledChanged(EventArgs.Empty);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// This function will check for arming, triggering, logging, and stopping conditions.
        /// </summary>
        /// <param name="state"></param>
        protected void TimerTickCallback(object state)
        {
            //update timer through event system.
            totalTimeMs += TimePrecisionMs;

            ElapsedTimeEventArgs elapsedTimeEventArgs = new ElapsedTimeEventArgs(totalTimeMs);
            OnTimerUpdated(elapsedTimeEventArgs);

            switch (triggerState)
            {
                case TriggerState.Armed:
                    MonitorForTrigger(currentSpeed);
                    break;
                case TriggerState.Triggered:
                    UpdateSpeedThresholds(currentSpeed);
                    MonitorForEarlyTermination(currentSpeed);
                    break;
                case TriggerState.Stopped:
                    MonitorForArming(currentSpeed);
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            pidMonitor.NewPIDResponseArrived -= HandleNewPIDResponseArrived;
            scanTool.ConnectionStatusChanged -= HandleScanToolStatusConnectionChanged;
            
            triggerState = TriggerState.Stopped;

            timer?.Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// Checks this speed for the trigger.  If the trigger conditions are met, the status is set to running,
        /// the events are raised and the TriggerState is set to TriggerState.Triggered so the rest of the
        /// monitoring functions can be executed properly.
        /// </summary>
        /// <param name="speed">The current speed of the vehicle to check.</param>
        protected void MonitorForTrigger(double speed) {
            // The speed must be strictly greater than the start threshold; the value -1 written on
            // disconnect never triggers a run.
            if (speed > startSpeedThreshold)
            {
                totalTimeMs = 0;
                Status = PerformanceTimerStatus.Running;
                OnPerformanceTimerStatusUpdated(new PerformanceTimerStatusEventArgs(Status));
                OnRunStarted(EventArgs.Empty);

                // Only set the trigger state after the status and the event.
                triggerState = TriggerState.Triggered;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// For all speed thresholds which have not yet been reached, see if they have been reached in this loop.  If 
        /// a threshold reached, OnSpeedThresholdReached() will also be called so its logic can be applied.
        /// </summary>
        /// <param name="speed">Current speed of the vehicle.</param>
        protected virtual void UpdateSpeedThresholds(double speed)
        {
            foreach (PerformanceThreshold speedThreshold in speedThresholds)
            {
                // Each threshold is recorded only once per run, at the time of the first tick
                // whose speed is at or above it.
                if (speedThreshold.WasThesholdReached == false && speed >= speedThreshold.Threshold)
                {
                    speedThreshold.SetReached(totalTimeMs, speed);
                    ThresholdReachedEventArgs e = new ThresholdReachedEventArgs(speedThreshold.Threshold, totalTimeMs, speed);

                    // The elapsed milliseconds are converted to seconds. For example, 4530 ms is
                    // stored as 4.53.
                    StoreSpeedResult(speedThreshold.Threshold, (double)speedThreshold.ElapsedMilliseconds / 1000.0);

                    OnSpeedThresholdReached(e);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void StoreSpeedResult(double speedThreshold, double elapsedSeconds)
        {
            //Not used for timing so set to nothing
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// Prepares for another run.  Nothing needs to be done here.
        /// </summary>
        /// <param name="speed">The current speed of the vehicle to check.</param>
        protected void MonitorForArming(double speed) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// Checks for conditions which should cause the run to stop early (timeout, for example).  If it detects
        /// early termination, StopWithUnsuccessfulRunCompletedEvent is called to ensure safe cleanup.
        /// </summary>
        protected void MonitorForEarlyTermination(double speed) {
            if (speed == 0 &&
                totalTimeMs > ReactionTimeLimitBeforeAutoReset &&  //We have at least waited the max time for a reaction time
                speedThresholds.Count > 0 &&  //We at least have one speed threshold
                speedThresholds[0].WasThesholdReached == false) //The first threshold was not reached
            {
                StopWithUnsuccessfulRunCompletedEvent();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// This method should be called by the derived class if it requires a Delta Speed arming event to occur manually.
        /// </summary>
        protected void SetTriggerToArmed()
        {
            triggerState = TriggerState.Armed;
            Status = PerformanceTimerStatus.Armed;
            OnPerformanceTimerStatusUpdated(new PerformanceTimerStatusEventArgs(Status));
            OnRunStarted(EventArgs.Empty);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void HandleNewPIDResponseArrived(object sender, PIDResponseEventArgs e)
        {
            //Update Current Speed
            if (e.PIDResponse.BaseQueryCode == PIDS.VehicleSpeed)
            {
                currentSpeed = e.PIDResponse.Value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void HandleScanToolStatusConnectionChanged(object sender, ConnectionStateEventArgs e)
        {
            if (e.ConnectionState != ConnectionState.Connected)
            {
                //Invalidate current speed reading
                currentSpeed = -1;
                if (Status == PerformanceTimerStatus.Running)
                {
                    StopWithUnsuccessfulRunCompletedEvent();
                }
            }
        }

        public event EventHandler RequiredPIDsChanged;
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnRequiredPIDsChanged(EventArgs e)
        {
            RequiredPIDsChanged?.Invoke(this, e);
        }

        public event EventHandler<PerformanceTimerStatusEventArgs> PerformanceTimerStatusUpdated;
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnPerformanceTimerStatusUpdated(PerformanceTimerStatusEventArgs e)
        {
            PerformanceTimerStatusUpdated?.Invoke(this, e);
        }

        public event EventHandler RunStarted;
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnRunStarted(EventArgs e)
        {
            RunStarted?.Invoke(this, e);
        }

        public event EventHandler<ElapsedTimeEventArgs> TimerUpdated;
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnTimerUpdated(ElapsedTimeEventArgs e)
        {
            TimerUpdated?.Invoke(this, e);
        }

        public event EventHandler<ThresholdReachedEventArgs> SpeedThresholdReached;
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnSpeedThresholdReached(ThresholdReachedEventArgs e)
        {
            SpeedThresholdReached?.Invoke(this, e);
        }
        
        public event EventHandler<RunCompletedEventArgs> RunCompleted;
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnRunCompleted(RunCompletedEventArgs e)
        {
            RunCompleted?.Invoke(this, e);
        }

        public event EventHandler IsEnabledChanged;
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnIsEnabledChanged(EventArgs e)
        {
            IsEnabledChanged?.Invoke(this, e);
        }
    }
}
