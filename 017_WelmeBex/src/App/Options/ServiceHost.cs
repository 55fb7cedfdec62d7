using Changes;
using Marshalling;
using Monitoring;
using WelmeBex.Interfaces;
using Pages;
using Plugins;
using Services;
using Sessions;
using Troubleshooting;

namespace App.Options
{
	/// <summary>
	/// Holds the shared services the app hands to its pages and plugins. Every property returns the
	/// value fixed at construction and none of them has a setter, so the set of services stays the
	/// same for the host's whole lifetime.
	/// </summary>
	internal class ServiceHost : IHostContext
	{
		private readonly PollingModel preferences;
		private readonly IErrorNotifier errorNotifier;
		private readonly IScanToolDevice scanToolDevice;
		private readonly IPidMonitorService pidMonitorService;
		private readonly SessionManager sessionManager;
		private readonly EnhancedPidScanController pidScanController;
		private readonly string dataDirectory;
		private readonly string userDirectory;
		private readonly ApplicationPreferences applicationPreferences;
		private readonly IColorTheme colorTheme;
		private readonly IWindowManager windowManager;
		private readonly IRedrawable redrawTarget;
		private readonly BluetoothManager bluetoothManager;
		private readonly PluginFactory pluginFactory;
		private readonly PageSink pageSink;
		private readonly TraceManager traceManager;
		private readonly Notifier notifier;
		private readonly CommandPortTroubleshootAdapter troubleshooter;
		private readonly DownloadRequest downloadRequest;

		/// <summary>
		/// No argument is checked for null here. A null service shows up only when a caller reads
		/// that property and uses it.
		/// </summary>
		internal ServiceHost
		(
			PollingModel preferences,
			IErrorNotifier errorNotifier,
			IScanToolDevice scanToolDevice,
			IPidMonitorService pidMonitorService,
			SessionManager sessionManager,
			string dataDirectory,
			string userDirectory,
			ApplicationPreferences applicationPreferences,
			IColorTheme colorTheme,
			IWindowManager windowManager,
			EnhancedPidScanController pidScanController,
			IRedrawable redrawTarget,
			BluetoothManager bluetoothManager,
			PluginFactory pluginFactory,
			PageSink pageSink,
			TraceManager traceManager,
			CommandPortTroubleshootAdapter troubleshooter,
			DownloadRequest downloadRequest
		)
		{
			this.preferences = preferences;
			this.errorNotifier = errorNotifier;
			this.scanToolDevice = scanToolDevice;
			this.pidMonitorService = pidMonitorService;
			this.sessionManager = sessionManager;
			this.dataDirectory = dataDirectory;
			this.applicationPreferences = applicationPreferences;
			this.colorTheme = colorTheme;
			this.userDirectory = userDirectory;
			this.windowManager = windowManager;
			this.pidScanController = pidScanController;
			this.redrawTarget = redrawTarget;
			this.bluetoothManager = bluetoothManager;
			this.pluginFactory = pluginFactory;
			this.pageSink = pageSink;
			this.traceManager = traceManager;
			this.troubleshooter = troubleshooter;
			this.downloadRequest = downloadRequest;
			// The only object the host creates itself. It wraps the same DownloadRequest that the
			// DownloadRequest property exposes, so notices from both paths go through one request
			// object.
			this.notifier = new Notifier(downloadRequest);
		}

		public PollingModel Preferences
		{
			get
			{
				return this.preferences;
			}
		}

		public IErrorNotifier ErrorNotifier
		{
			get
			{
				return this.errorNotifier;
			}
		}

		public IScanToolDevice ScanToolDevice
		{
			get
			{
				return this.scanToolDevice;
			}
		}

		public IPidMonitorService PidMonitorService
		{
			get
			{
				return this.pidMonitorService;
			}
		}

		public SessionManager SessionManager
		{
			get
			{
				return this.sessionManager;
			}
		}

		public EnhancedPidScanController PidScanController
		{
			get
			{
				return this.pidScanController;
			}
		}

		public string DataDirectory
		{
			get
			{
				return this.dataDirectory;
			}
		}

		public string UserDirectory
		{
			get
			{
				return this.userDirectory;
			}
		}

		public ApplicationPreferences ApplicationPreferences
		{
			get
			{
				return this.applicationPreferences;
			}
		}

		public IColorTheme ColorTheme
		{
			get
			{
				return this.colorTheme;
			}
		}

		public IWindowManager WindowManager
		{
			get
			{
				return this.windowManager;
			}
		}

		public IRedrawable RedrawTarget
		{
			get
			{
				return this.redrawTarget;
			}
		}

		public BluetoothManager BluetoothManager
		{
			get
			{
				return this.bluetoothManager;
			}
		}

		public PluginFactory PluginFactory
		{
			get
			{
				return this.pluginFactory;
			}
		}

		public PageSink PageSink
		{
			get
			{
				return this.pageSink;
			}
		}

		/// <summary>
		/// Exposed as Trace rather than TraceManager. Callers such as UiHelpers.ShowError reach it
		/// by this name.
		/// </summary>
		public TraceManager Trace
		{
			get
			{
				return this.traceManager;
			}
		}

		/// <summary>
		/// Always the same Notifier instance, one per host.
		/// </summary>
		public Notifier Notifier
		{
			get
			{
				return this.notifier;
			}
		}

		public CommandPortTroubleshootAdapter Troubleshooter
		{
			get
			{
				return this.troubleshooter;
			}
		}

		public DownloadRequest DownloadRequest
		{
			get
			{
				return this.downloadRequest;
			}
		}
	}
}
