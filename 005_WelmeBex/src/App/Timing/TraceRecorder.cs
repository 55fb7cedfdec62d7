namespace App.Timing
{
    #region Imports
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Threading;

    using App.Resources;
    using Coordination;
    using Filtering;
    using Interop;
    using ReportModel;
    using Sensors;
    using Telemetry;
    using TroubleCodeEntry;

    #endregion // Imports

    public partial class TraceRecorder : ITripSession
    {
        #region Fields

        /// <summary>
        /// Configuration file version.
        /// </summary>
        private const string ConfigVersion = "1.00";

        /// <summary>
        /// Used for broadcast event time stamping.
        /// </summary>
        private readonly Stopwatch broadcastWatch;

        /// <summary>
        /// Target length of one update cycle: 1000 milliseconds, or one cycle per second.
        /// </summary>
        private const int UpdateIntervalMs = 1000;

        /// <summary>
        /// List of event generators.
        /// </summary>
        private readonly List<IEventSource> eventSources;

        private readonly RecorderState recorderState;

        /// <summary>
        /// Used to determine if the broadcast thread is still processing event broadcasting.
        /// </summary>
        private volatile bool broadcasting;

        /// <summary>
        /// Thread for performing the broadcast processing.
        /// </summary>
        private Thread broadcastThread;

        /// <summary>
        /// Thread used for processing the update routines.
        /// </summary>
        private Thread updateThread;

        private readonly ReadBuffer<TraceMarker> markerBuffer;

        /// <summary>
        /// Used to determine if updates are being processed or not.
        /// </summary>
        private bool updating;

        /// <summary>
        /// The current average time, in milliseconds, required for an update.
        /// </summary>
        private double averageUpdateTime;

        /// <summary>
        /// The min update time in milliseconds.
        /// </summary>
        private int minUpdateTime;

        /// <summary>
        /// The max update time in milliseconds.
        /// </summary>
        private int maxUpdateTime;

        /// <summary>
        /// When true, store parameters.
        /// </summary>
        private bool storeParameters;

        private readonly IDriveState session;

        /// <summary>
        /// When true, subscription events will be raised.
        /// </summary>
        private bool raiseSubscriptionEvents;

        private readonly Notifier notifier;

        /// <summary>
        /// When true the Last Recording Time Change Event will be raised.
        /// </summary>
        private bool raiseLastRecordingTimeChanged;

        /// <summary>
        /// Used to determine if a new Update Cycle has started
        /// </summary>
        private bool cycleStarted;

        /// <summary>
        /// When true the collected Data Should Be Stored
        /// </summary>
        private bool storeData;

        /// <summary>
        /// The broadcast cycle start.
        /// </summary>
        private EventHandler broadcastCycleStarted;

        /// <summary>
        /// The broadcast event.
        /// </summary>
        private EventHandler<StatusEventArgs> broadcast;

        /// <summary>
        /// Event raised when a broadcast cycle ends.
        /// </summary>
        private EventHandler<TimingEventArgs> broadcastCycleEnded;

        /// <summary>
        /// Event raised when an Item Changes.
        /// </summary>
        private EventHandler<TickEventArgs> itemChanged;

        /// <summary>
        /// Event raised when the Cache Gets Reset.
        /// </summary>
        private EventHandler cacheReset;

        /// <summary>
        /// The id array.
        /// </summary>
        private Corner[] corners;

        /// <summary>
        /// Event raised when a Last Recording Time Change Occurs.
        /// </summary>
        private EventHandler lastRecordingTimeChanged;
        #endregion // Fields

        #region Nested Types
        private class TraceMarker
        {
            private int count;
        }

        /// <summary>
        /// Provides facilities for handling the Lookup Table.
        /// </summary>
        private partial class RecorderState : RecorderStateBase
        {
            private List<SpanEntry> spans;

            private readonly NameIndex nameIndex;


            public RecorderState()
            {
                // All lookup collections are created empty here, so callers never see them as
                // null.
                syncLock = new LockHandle();
                counters = new Dictionary<IListValue, CounterRecord>();
                nodeIndex = new Dictionary<NodeMap, int>();
                nameIndex = new NameIndex();
            }

            internal partial class NameIndex
            {
                public NameIndex()
                {
                    nameIds = new Dictionary<IValueHandle, int>();
                }
            }
        }

        private partial class SpanEntry
        {
            private readonly bool enabled;

            /// <summary>
            /// The node map and the enabled flag are fixed at construction and cannot be changed
            /// afterwards.
            /// </summary>
            internal SpanEntry(NodeMap map, bool isEnabled)
            {
                node = map;
                enabled = isEnabled;
            }
        }
        
        #endregion // Nested Types

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="TraceRecorder"/> class.
        /// </summary>
        /// <param name="source">The job source.</param>
        /// <param name="log">The log sink.</param>
        /// <param name="config">The configuration.</param>
        public TraceRecorder(IJobSource source, ErrorLogSink log, IFlagCounter config)
        {
            // Started here so broadcast time stamps are measured from construction of the
            // recorder, not from the first broadcast.
            broadcastWatch = Stopwatch.StartNew();
            // The smoother is created with a factor of 0.8; it is what smooths the measured update
            // durations.
            smoother = new Smoother(0.8d);

            if (source == null)
            {
                // Argument checks run after the stopwatch and smoother are created, so a null
                // argument throws only after those two objects already exist.
                throw new ArgumentNullException((string)ResourceUnpacker.ReadTextAt4798Len16());
            }

            if (log == null)
            {
                throw new ArgumentNullException((string)ResourceUnpacker.ReadTextAt4652Len34());
            }

            if (config == null)
            {
                throw new ArgumentNullException((string)ResourceUnpacker.ReadTextAt4100Len48());
            }

            // Whether collected data is stored is fixed from the configuration at construction; a
            // later change to the configuration is not picked up here.
            storeData = config.HasFlag;
            flagCount = config.FlagCount;

            eventSources = new List<IEventSource>();
            recorderState = new RecorderState();
            // The session receives this recorder itself, so it can reach the recorder before the
            // constructor finishes and before the notifier and handlers below are set up.
            session = new DownloadSession(source, this, log);
            markerBuffer = new ReadBuffer<TraceMarker>();
            jobSource = source;
            logSink = log;
            // Starts at 250 milliseconds, not zero, so the first measured cycle is compared
            // against a nonzero ceiling.
            maxUpdateTime = 250;
            storeParameters = true;
            notifier = new Notifier();
            // Subscribed before the job source handlers are added, so a notifier result has a
            // handler by the time samples can arrive.
            notifier.ResultReady += OnNotifierResult;
            
            // These handlers keep this recorder reachable from the job source for as long as they
            // stay registered.
            jobSource.GetAwaiterHolder().AddSampleHandler(OnSampleCompleted);
            jobSource.GetAwaiterHolder().AddCompletionHandler(OnCompletionChanged);
        }
        #endregion // Construction
    }
}
