/*
 * Validates its three dependencies and keeps the live-values session and log sink. It subscribes
 * csw through the connection manager and then runs csn.
 */
using System;
using App.Resources;
using App.Timing;

namespace Notifications {
    public partial class SessionMonitor : IStatusNotifier, IEventSource {
        private readonly ITripSession liveValues;
        private DateTime? lastTimestamp;
        private bool hasStarted;
        private bool isEnabled;

        private EventHandler resultCalculated;

        private EventHandler<TimedReading> readingCalculated;

        public SessionMonitor(ReportModel.IJobSource sensorConnectionManager, ITripSession liveValuesService, TroubleCodeEntry.ErrorLogSink logService) {
            // Monitoring starts enabled.
            isEnabled = true;
            csk = new Interop.IListValue[] { Interop.IListValue.__n00d7ed89d0a443a079f7c1d6().__ne5c63cda9e1002dba9e1617e };

            // The manager is checked but not stored; the shown code uses it only for the
            // subscription below.
            if (sensorConnectionManager == null) {
                throw new ArgumentNullException((string)ResourceUnpacker.ReadTextAt4798Len16());
            }

            liveValues = liveValuesService ?? throw new ArgumentNullException((string)ResourceUnpacker.ReadTextAt4100Len20());
            csg = logService ?? throw new ArgumentNullException((string)ResourceUnpacker.ReadTextAt4652Len34());

            // This runs after every null check, so a failed check throws before anything is
            // subscribed.
            sensorConnectionManager.__n53381d6cafd77548990024b4().__nfd8e1ca7a34ab5688b9ca277(new SampleHandler<ReportModel.CompletionFlag>(csw));

            // csn runs last, once all fields are assigned.
            csn();
        }
    }
}
