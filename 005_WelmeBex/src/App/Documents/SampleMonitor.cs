/*
 * Partial class that sets up a monitor's fixed thresholds and collaborators. The constructor
 * builds a one-tick sliding window and three scaled values from static settings, then stores its
 * dependencies. Five of them are required, and the recorder control, route session and sample
 * store may be null. The timing and position fields are declared here but assigned elsewhere.
 */
using System;
using App.Timing;
using App.Sampling;
using App.Geo;
using App.Resources;
using EnergyMonitoring;
using Contracts;
using Notifications;
using ReportModel;
using TroubleCodeEntry;

namespace App.Documents
{
    internal partial class SampleMonitor : IEventSource
    {
        #region Constants

        private const double     MinorMemoryFailueTolerance      = 5.0;
        private const double     MajorMemoryFailueTolerance      = 25.0;

        #endregion // Constants

        #region Constructors

        internal SampleMonitor(IJobSource                   jobSource,
                               ITripSession                 tripSession,
                               ICalibrator                  calibrator,
                               IRecorderControl             recorderControl,
                               IRouteSession                routeSession,
                               IStatusNotifier              statusNotifier,
                               Paths.ISampleStore           sampleStore,
                               ErrorLogSink                 errorLog)
        {
            // TickTimerIntervalSeconds is 1, so TimeSpan(0, 0, 1) gives a one-second window.
            // Static readonly fields are set before any instance constructor runs, so the value is
            // final here.
            _SlidingWindow                      = new SlidingWindow(new TimeSpan(0, 0, SampleMonitor.TickTimerIntervalSeconds));

            // Upper and lower bands are symmetric around zero: with a one-second tick they are
            // +7.0 and -7.0.
            _UpperBand                          = new ScaledValue(SampleMonitor.HighCpuPerOneMinute);
            _LowerBand                          = new ScaledValue(-SampleMonitor.HighCpuPerOneMinute);
            _SustainedHighThreshold             = new ScaledValue(SampleMonitor.SustainedHighCpuArbitraryThreshold);

            // Each required argument is null-checked as it is assigned. A null throws
            // ArgumentNullException whose parameter name is text read from the resource reader, so
            // construction stops at the first null in this order.
            _JobSource                          = jobSource             ?? throw new ArgumentNullException((string)ResourceUnpacker.ReadTextAt4798Len16());
            _TripSession                        = tripSession           ?? throw new ArgumentNullException((string)ResourceUnpacker.ReadTextAt4100Len20());
            _Calibrator                         = calibrator            ?? throw new ArgumentNullException((string)ResourceUnpacker.ReadTextAt1370Len28());
            // recorderControl is stored without a check, so a null is kept and later users must
            // allow for it. sampleStore and routeSession are handled the same way.
            _RecorderControl                    = recorderControl;
            _StatusNotifier                     = statusNotifier        ?? throw new ArgumentNullException((string)ResourceUnpacker.ReadTextAt2584Len36());
            _SampleStore                        = sampleStore;
            _ErrorLog                           = errorLog              ?? throw new ArgumentNullException((string)ResourceUnpacker.ReadTextAt4652Len34());
            _RouteSession                       = routeSession;
        }

        #endregion //Constructors

        #region Fields

        internal static    readonly int          TickTimerIntervalSeconds            = 1;

        /// <summary>
        /// Static initializers run in textual order, so this must stay below
        /// TickTimerIntervalSeconds. If it moved above, it would read the default 0 and give 0.0
        /// instead of 7.0.
        /// </summary>
        internal static    readonly double       HighCpuPerOneMinute                 = 7.0 * SampleMonitor.TickTimerIntervalSeconds;

        internal static    readonly double       SustainedHighCpuArbitraryThreshold  = 70.0;

        internal static    readonly double       recordHealthArmTime                 = 1.0;

        internal static    readonly double       ReportHealthArmTime                 = 5.0;

        /// <summary>
        /// A five-minute span stored as a TimeSpan.
        /// </summary>
        internal static    readonly TimeSpan     MAX_OUTER_LOOP_ITERATIONS           = new TimeSpan(0, 5, 0);

        private readonly ITripSession            _TripSession;
        private readonly ICalibrator             _Calibrator;
        private readonly IRecorderControl        _RecorderControl;
        private readonly IRouteSession           _RouteSession;
        private readonly IStatusNotifier         _StatusNotifier;

        private DateTime                         _LastSampleTime;

        private readonly SlidingWindow           _SlidingWindow;

        private readonly ScaledValue             _UpperBand;
        private readonly ScaledValue             _LowerBand;
        private readonly ScaledValue             _SustainedHighThreshold;

        private DateTime?                        _StartTime;
        private DateTime?                        _StopTime;

        private GeoPoint                         _LastPosition;

        private DateTime                         _LastUpdate;

        private EventHandler                     _Changed;

        #endregion // Fields
    }
}
