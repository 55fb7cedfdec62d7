/*
 * Sets up a DocumentLoader, which implements IDataSync, by storing its collaborators and opening a
 * region data file. Most constructor arguments are required, and a missing one raises
 * ArgumentNullException. The recorder control and route session may be null. The data file is
 * chosen from the region in the supplied contact details.
 */
namespace App.Documents
{
    public partial class DocumentLoader : IDataSync
    {
        private readonly App.Timing.ITripSession tripSession;
        private readonly App.Sampling.ICalibrator calibrator;
        private readonly EnergyMonitoring.IRecorderControl recorderControl;
        private readonly Contracts.IRouteSession routeSession;
        private readonly Notifications.IStatusNotifier statusNotifier;
        private readonly ab.IVehicleStatus vehicleStatus;
        /// <summary>
        /// The constructor never sets this, so it is null right after construction.
        /// </summary>
        private SampleMonitor sampleMonitor;
        private bool enabled;
        /// <summary>
        /// The constructor does not set this, so it starts null.
        /// </summary>
        private System.EventHandler<ItemEventArgs> itemChanged;
        public DocumentLoader(ReportModel.IJobSource jobSource, App.Timing.ITripSession tripSession, App.Sampling.ICalibrator calibrator, EnergyMonitoring.IRecorderControl recorderControl, Contracts.IRouteSession routeSession, Notifications.IStatusNotifier statusNotifier, TroubleCodeEntry.ErrorLogSink errorLog, ab.IVehicleStatus vehicleStatus, App.Scanning.ProgressReporter progressReporter, Contracts.IContactDetails contactDetails) {
            enabled = true;
            // Required arguments are checked in this order. The first null one throws with a
            // message read from a resource, and any later argument is left unchecked.
            this.jobSource = jobSource ?? throw new System.ArgumentNullException((string)App.Resources.ResourceUnpacker.ReadTextAt4798Len16());
            this.tripSession = tripSession ?? throw new System.ArgumentNullException((string)App.Resources.ResourceUnpacker.ReadTextAt4100Len20());
            this.calibrator = calibrator ?? throw new System.ArgumentNullException((string)App.Resources.ResourceUnpacker.ReadTextAt1370Len28());
            // Stored without a null check, so code using this field or routeSession must allow
            // null.
            this.recorderControl = recorderControl;
            this.statusNotifier = statusNotifier ?? throw new System.ArgumentNullException((string)App.Resources.ResourceUnpacker.ReadTextAt2584Len36());
            this.routeSession = routeSession;
            this.errorLog = errorLog ?? throw new System.ArgumentNullException((string)App.Resources.ResourceUnpacker.ReadTextAt4652Len34());
            this.vehicleStatus = vehicleStatus ?? throw new System.ArgumentNullException((string)App.Resources.ResourceUnpacker.ReadTextAt10782Len30());
            this.progressReporter = progressReporter ?? throw new System.ArgumentNullException((string)App.Resources.ResourceUnpacker.ReadTextAt1124Len34());
            // A null contactDetails and a null Region both reach the same throw, so region is
            // never null below.
            string contactRegion = contactDetails != null ? contactDetails.Region : null;
            if (contactRegion == null) {
                throw new System.ArgumentNullException((string)App.Resources.ResourceUnpacker.ReadTextAt11436Len32());
            }
            string region = contactRegion;
            // dataFile is created last, only after every check has passed, from the path that
            // GetPath derives for the region.
            dataFile = new Paths.RegionDataFile(Paths.RegionDataFile.GetPath(region), false);
        }
    }
}
