/*
 * Loads a stored XML record and makes it the active record. The constructor checks and stores its
 * collaborators. loadRecordAsync then opens the named stream through the progress reporter's
 * storage and parses it with the job source. Only after a successful parse does it assign the
 * result and refresh the observable collections.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using App.Scanning;

namespace Commands {
	/// <summary>
	/// Loads report data from stored streams.
	/// </summary>
	public partial class DataLoader {
		/// <summary>
		/// Create data loader.
		/// </summary>
		/// <param name="connWrapper">Job source used to read report data.</param>
		/// <param name="dataWrapper">Data wrapper.</param>
		/// <param name="contrWrapper">Progress reporter.</param>
		/// <param name="errorLogSink">Sink for error logging.</param>
		public DataLoader(ReportModel.IJobSource connWrapper, jr dataWrapper, ProgressReporter contrWrapper, TroubleCodeEntry.ErrorLogSink errorLogSink) {
			// A null argument throws ArgumentNullException, and no DataLoader is created.
			this.connWrapper = connWrapper ?? throw new ArgumentNullException((string)App.Resources.ResourceUnpacker.ReadTextAt4798Len16());
			this.dataWrapper = dataWrapper ?? throw new ArgumentNullException((string)App.Resources.ResourceUnpacker.ReadTextAt524Len44());
			this.contrWrapper = contrWrapper ?? throw new ArgumentNullException((string)App.Resources.ResourceUnpacker.ReadTextAt1124Len34());
			this.errorLogSink = errorLogSink ?? throw new ArgumentNullException((string)App.Resources.ResourceUnpacker.ReadTextAt4652Len34());
		}

		private async Task<bool> loadRecordAsync(string fileName) {
			// The using block disposes the stream on every exit, including the early false return
			// and any exception thrown by parsing.
			using (Stream xmlStream = await contrWrapper.Storage.OpenStreamAsync(fileName)) {
				XmlRecord record;

				// An unreadable stream returns false and leaves ActiveRecord and the collections
				// unchanged.
				if (!xmlStream.CanRead)
					return false;

				record = await XmlRecord.ReadAsync(xmlStream, connWrapper);

				// These steps run only after parsing succeeds, so a parse exception keeps the
				// previous record and collections.
				ActiveRecord = record;

				refreshObservableCollections();

				return true;
			}
		}

		private event EventHandler<NotificationEventArgs> notificationEvent;
		private event EventHandler mustDisconnect;
		private IPhaseHandler phaseHandler;
		private readonly jr dataWrapper;
		private bool mustDisconnectIfAnyDialogPresent;
		private bool loopAvailable;
		private Phase connMgr;
	}
}
