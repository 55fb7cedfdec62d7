/*
 * Holds the energy meter's constructor and state. The constructor requires four dependencies and
 * starts the meter enabled. It then passes a SampleHandler wrapping cmm to an object obtained from
 * the job source.
 */
namespace EnergyMonitoring
{
	public partial class EnergyMeter : App.Timing.IEventSource, IRecorderControl
	{
		/// <summary>
		/// None is the zero value, so calculationMethod starts as None until it is assigned.
		/// </summary>
		private enum TotalEnergyCalculationMethod : int
		{
			None = 0,
			Power = 1,
			BatteryPercentage = 2
		}

		public EnergyMeter(ReportModel.IJobSource jobSource, App.Timing.ITripSession tripSession, Notifications.IStatusNotifier statusNotifier, TroubleCodeEntry.ErrorLogSink errorLog)
		{
			this.isEnabled = true;
			// Every dependency is checked before the handler is registered, so a null argument
			// throws without leaving a subscription.
			this.cld = jobSource ?? throw new System.ArgumentNullException((string)App.Resources.ResourceUnpacker.ReadTextAt4798Len16());
			this.tripSession = tripSession ?? throw new System.ArgumentNullException((string)App.Resources.ResourceUnpacker.ReadTextAt4100Len20());
			this.statusNotifier = statusNotifier ?? throw new System.ArgumentNullException((string)App.Resources.ResourceUnpacker.ReadTextAt2584Len36());
			this.clg = errorLog ?? throw new System.ArgumentNullException((string)App.Resources.ResourceUnpacker.ReadTextAt4652Len34());

			// Done last, once all fields are assigned.
			this.cld.__n53381d6cafd77548990024b4().__nfd8e1ca7a34ab5688b9ca277(new SampleHandler<ReportModel.CompletionFlag>(this.cmm));
		}



		private readonly App.Timing.ITripSession tripSession;
		private readonly Notifications.IStatusNotifier statusNotifier;
		private System.Nullable<System.DateTime> lastReadingTime;
		private double totalEnergy;
		/// <summary>
		/// Separates an unset total from a real 0.0.
		/// </summary>
		private bool hasTotalEnergy;
		private double previousValue;
		private bool isRunning;
		private bool isPaused;
		private bool isInitialized;
		private bool isEnabled;
		private EnergyMeter.TotalEnergyCalculationMethod calculationMethod;
		private System.EventHandler<EnergyReading> totalEnergyChanged;
		private System.EventHandler stateChanged;
	}
}
