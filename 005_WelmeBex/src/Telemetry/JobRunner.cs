/*
 * Coordinates telemetry logging jobs and buffers the snapshots they produce. The constructor
 * creates the internal buffers and locks, then checks seven collaborators. It then builds trigger
 * state from the trigger settings, seeds the task list with a default report section and registers
 * with the trip session. Only after that does it subscribe to job-completion and progress events.
 * ItemFilter turns the task list into scheduled items for a given collation, dropping sections
 * whose content is a filtered marker.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using App.Records;
using App.Resources;
using App.Scanning;
using App.Timing;
using Contracts;
using Interop;
using Notifications;
using ReportFormat;
using ReportModel;
using Reports;
using TroubleCodeEntry;
using Timer = System.Timers.Timer;

namespace Telemetry
{
	/// <summary>
	/// Runs the telemetry logging jobs and buffers the snapshots they produce.
	/// </summary>
	public partial class JobRunner : IEventSource, ILogBuffer, IItemSource, IStatusProvider
	{
		#region Private Members

		/// <summary>
		/// Both are read once from packed resources at type initialization and are shared by every
		/// instance.
		/// </summary>
		private static readonly string DefaultName = (string)ResourceUnpacker.ReadTextAt576Len8();
		private static readonly string DefaultTitle = (string)ResourceUnpacker.ReadTextAt152Len48();
		private static readonly int MaxPendingSnapshots = 100;
		private static readonly int SnapshotBatchSize = 20;

		/// <summary>
		/// The snapshots waiting to be written.
		/// </summary>
		private readonly ReadBuffer<JobSnapshot> _snapshots;
		private ItemFilter _itemFilter;

		/// <summary>
		/// The report items handled by this runner.
		/// </summary>
		private readonly TaskList _tasks;
		private CsvExporter _exporter;
		private Thread _workerThread;
		private bool _workerRunning;
		private CsvLogEntry _currentEntry;
		private string _currentFileName;
		private int _rowCount;
		private Timer _triggerTimer;
		private readonly JobState _state;
		private bool _started;
		private readonly IStatusNotifier _statusNotifier;
		private readonly ITripSession _tripSession;
		private readonly IContactDetails _contactDetails;
		private readonly ITriggerSettings _triggerSettings;
		private bool _paused;
		/// <summary>
		/// Volatile, so a write on one thread, such as a stop request, is visible to reads on other
		/// threads like the worker thread without a lock.
		/// </summary>
		private volatile bool _stopRequested;
		private OutputOptions _outputOptions;
		/// <summary>
		/// Delegate fields backing the started, stopped, file-written and status-changed
		/// notifications; each is null until a handler is added.
		/// </summary>
		private EventHandler _startedHandlers;
		private EventHandler _stoppedHandlers;
		private EventHandler<JobEventArgs> _fileWrittenHandlers;
		private EventHandler _statusChangedHandlers;

		#endregion

		#region Instance Members

		/// <summary>
		/// Initializes a new instance of the <see cref="JobRunner" /> class.
		/// </summary>
		/// <exception cref="ArgumentNullException">All arguments are required.</exception>
		public JobRunner(IJobSource jobSource, ITripSession tripSession, IStatusNotifier statusNotifier, ErrorLogSink errorLog, IContactDetails contactDetails, ProgressReporter progress, ITriggerSettings triggerSettings)
		{
			// These objects depend on no argument, so they are created before any argument is
			// checked.
			this._snapshots = new ReadBuffer<JobSnapshot>();
			this._tasks = new TaskList();
			this._syncLock = new LockHandle();
			this._writeLock = new LockHandle();
			this._outputOptions = new OutputOptions();

			// Arguments are checked in order and the first null one throws ArgumentNullException,
			// with a parameter name read from packed resources. In that case later arguments go
			// unchecked and no subscription below is made.
			this._jobSource = jobSource ?? throw new ArgumentNullException((string)ResourceUnpacker.ReadTextAt4798Len16());
			this._tripSession = tripSession ?? throw new ArgumentNullException((string)ResourceUnpacker.ReadTextAt4100Len20());
			this._statusNotifier = statusNotifier ?? throw new ArgumentNullException((string)ResourceUnpacker.ReadTextAt2584Len36());
			this._errorLog = errorLog ?? throw new ArgumentNullException((string)ResourceUnpacker.ReadTextAt4652Len34());
			this._contactDetails = contactDetails ?? throw new ArgumentNullException((string)ResourceUnpacker.ReadTextAt11436Len32());
			this._progress = progress ?? throw new ArgumentNullException((string)ResourceUnpacker.ReadTextAt1124Len34());
			this._triggerSettings = triggerSettings ?? throw new ArgumentNullException((string)ResourceUnpacker.ReadTextAt13806Len46());

			// Runs only after the null check on triggerSettings, because the JobState constructor
			// reads Trigger and Interval from it at once.
			this._state = new JobState(triggerSettings);
			this._tasks.Add(new ReportSection(IListValue.GetDefault().Marker));
			// Hands this runner to the trip session while the constructor is still running, before
			// the job and progress subscriptions below.
			this._tripSession.AttachSource(this);
			this.SetEnabled(this._triggerSettings.IsEnabled);
			// Subscriptions come last, after every field is assigned. From here on, the holder and
			// the progress reporter keep references to this runner through these delegates.
			this._jobSource.GetHolder().Subscribe(new EventHandler<CompletionFlag>(this.OnJobCompleted));
			this._progress.ItemReported += new EventHandler<ItemEventArgs>(this.OnItemReported);
			this._progress.Completed += new EventHandler(this.OnProgressCompleted);
		}

		#endregion

		#region Nested Types

		/// <summary>
		/// The trigger state of the running job.
		/// </summary>
		private partial class JobState
		{
			private readonly ITriggerSettings _settings;
			private bool _running;
			private TriggerMode _mode;
			private int _count;
			private OutputOptions _options;

			internal JobState(ITriggerSettings settings)
			{
				// The settings object is kept, but Trigger and Interval are copied once here.
				this._settings = settings;
				this.Trigger = settings.Trigger;
				this.Interval = settings.Interval;
			}
		}

		/// <summary>
		/// The list of report items handled by the runner.
		/// </summary>
		private partial class TaskList : List<ReportItem>
		{
			public TaskList()
			{
				// Each TaskList gets its own lock handle as its sync root, separate from the
				// runner's two locks.
				this._syncRoot = new LockHandle();
			}
		}

		/// <summary>
		/// Builds the scheduled items from the report items, leaving out the filtered sections.
		/// </summary>
		private class ItemFilter
		{
			private readonly List<ScheduledItem> _items;

			internal ItemFilter(TaskList tasks, Collation collation)
			{
				// Capacity is preset to the task count, the most items that can survive filtering.
				this._items = new List<ScheduledItem>(tasks.Count);

				for (int index = 0; index < tasks.Count; index++)
				{
					// The as cast yields null for report items that are not sections, and those
					// are always kept.
					var section = tasks[index] as ReportSection;

					// Sections are kept unless their content is an IFilteredMarker, and null
					// content is kept. For example, three tasks where the second is a filtered
					// section yield two scheduled items, in their original order.
					if (section == null || !(section.Content is IFilteredMarker))
						this._items.Add(new ScheduledItem(tasks[index], collation));
				}
			}
		}

		#endregion
	}
}
