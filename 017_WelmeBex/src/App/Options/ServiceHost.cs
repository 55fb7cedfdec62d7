/*
 * Hands the pages one object that holds the program's services and settings under IHostContext.
 * Each service is passed to the constructor and returned unchanged by its property. Only
 * PluginSettings and Notifier are created here, and Notifier wraps the same DownloadRequest that
 * the DownloadRequest property exposes. Several properties return the same object under two names
 * or types, and GetPrivateLocalFilePath is the only member that does more than return a field.
 */
using System.IO;
using Marshalling;
using WelmeBex.Interfaces;
using WelmeBex.OBD2;
using WelmeBex.OBD2.Applications;
using WelmeBex.Plugin;
using WelmeBex.Utilities;
using WelmeBex.Utilities.Fuel;
using WelmeBex.Utilities.Logging;
using WelmeBex.Utilities.VehicleManagement;

namespace App.Options
{
	internal class ServiceHost : IHostContext
	{
		/// <summary>
		/// The XML-backed settings, exposed as DataSource and kept apart from the Preferences
		/// object.
		/// </summary>
		private readonly PollingModel preferences;
		private readonly Preferences applicationPreferences;
		private readonly IErrorNotifier errorNotifier;
		private readonly ScanTool scanToolDevice;
		private readonly PIDMonitor pidMonitorService;
		private readonly FuelCalculator fuelCalculator;
		private readonly VehicleManagement vehicleManagement;
		private readonly DebugLogger traceManager;
		private readonly LoggingManager loggingManager;
		private readonly DataLoggingPlayback playback;
		private readonly MessageDispatcher messageDispatcher;
		private readonly string dataDirectory;
		private readonly string userDirectory;
		private readonly IColorTheme colorTheme;
		private readonly IWindowManager windowManager;
		private readonly IRedrawable redrawTarget;
		private readonly Hosting.IAnalytics analytics;
		private readonly PluginSettings pluginSettings;
		/// <summary>
		/// Built from the same downloadRequest, so its warnings and errors go through the request
		/// this host exposes.
		/// </summary>
		private readonly Notifier notifier;
		private readonly DownloadRequest downloadRequest;

		/// <summary>
		/// The arguments are stored as given, with no null checks. Each host gets its own new
		/// PluginSettings.
		/// </summary>
		internal ServiceHost
		(
			PollingModel preferences,
			Preferences applicationPreferences,
			IErrorNotifier errorNotifier,
			ScanTool scanToolDevice,
			PIDMonitor pidMonitorService,
			FuelCalculator fuelCalculator,
			VehicleManagement vehicleManagement,
			DebugLogger traceManager,
			LoggingManager loggingManager,
			DataLoggingPlayback playback,
			MessageDispatcher messageDispatcher,
			string dataDirectory,
			string userDirectory,
			IColorTheme colorTheme,
			IWindowManager windowManager,
			IRedrawable redrawTarget,
			Hosting.IAnalytics analytics,
			DownloadRequest downloadRequest
		)
		{
			this.preferences = preferences;
			this.applicationPreferences = applicationPreferences;
			this.errorNotifier = errorNotifier;
			this.scanToolDevice = scanToolDevice;
			this.pidMonitorService = pidMonitorService;
			this.fuelCalculator = fuelCalculator;
			this.vehicleManagement = vehicleManagement;
			this.traceManager = traceManager;
			this.loggingManager = loggingManager;
			this.playback = playback;
			this.messageDispatcher = messageDispatcher;
			this.dataDirectory = dataDirectory;
			this.colorTheme = colorTheme;
			this.userDirectory = userDirectory;
			this.windowManager = windowManager;
			this.redrawTarget = redrawTarget;
			this.analytics = analytics;
			this.downloadRequest = downloadRequest;
			this.pluginSettings = new PluginSettings();
			this.notifier = new Notifier(downloadRequest);
		}

		public PollingModel DataSource
		{
			get
			{
				return this.preferences;
			}
		}

		/// <summary>
		/// The preferences the pages edit: communication, general, layout, logs and configuration.
		/// </summary>
		public Preferences Preferences
		{
			get
			{
				return this.applicationPreferences;
			}
		}

		public IErrorNotifier ErrorNotifier
		{
			get
			{
				return this.errorNotifier;
			}
		}

		public IErrorDisplay StatusDisplay
		{
			get
			{
				// The same object as ErrorNotifier, returned as IErrorDisplay. This compiles only
				// because IErrorNotifier converts to IErrorDisplay.
				return this.errorNotifier;
			}
		}

		public ScanTool ScanTool
		{
			get
			{
				return this.scanToolDevice;
			}
		}

		public PIDMonitor PidMonitor
		{
			get
			{
				return this.pidMonitorService;
			}
		}

		public FuelCalculator FuelCalculator
		{
			get
			{
				return this.fuelCalculator;
			}
		}

		public VehicleManagement VehicleManagement
		{
			get
			{
				return this.vehicleManagement;
			}
		}

		/// <summary>
		/// The same instance as VehicleManagement, returned under its base type for the IContext
		/// interface.
		/// </summary>
		VehicleManagementBase IContext.VehicleManagement
		{
			get
			{
				return this.vehicleManagement;
			}
		}

		public LoggingManager LogItems
		{
			get
			{
				return this.loggingManager;
			}
		}

		public DataLoggingPlayback Playback
		{
			get
			{
				return this.playback;
			}
		}

		public MessageDispatcher MessageDispatcher
		{
			get
			{
				return this.messageDispatcher;
			}
		}

		/// <summary>
		/// The program's folder under the common application data folder.
		/// </summary>
		public string ApplicationDataDirectory
		{
			get
			{
				return this.dataDirectory;
			}
		}

		/// <summary>
		/// The program's folder under the user's documents.
		/// </summary>
		public string MyDocumentsPath
		{
			get
			{
				return this.userDirectory;
			}
		}

		/// <summary>
		/// Joins fileName to the data directory and passes the resulting folder to
		/// DirectoryHelper.EnsureDirectory before returning. For example, "logs/a.xml" gives the
		/// data directory plus logs/a.xml, and the folder passed is the data directory plus logs.
		/// Path.Combine returns a rooted fileName as it stands.
		/// </summary>
		public string GetPrivateLocalFilePath(string fileName)
		{
			string path = Path.Combine(this.dataDirectory, fileName);
			Infrastructure.DirectoryHelper.EnsureDirectory(Path.GetDirectoryName(path));
			return path;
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

		public IRedrawable Redrawer
		{
			get
			{
				return this.redrawTarget;
			}
		}

		/// <summary>
		/// Returns the analytics object given to the constructor.
		/// </summary>
		public Hosting.IAnalytics GaugeLayout
		{
			get
			{
				return this.analytics;
			}
		}

		public PluginSettings PluginSettings
		{
			get
			{
				return this.pluginSettings;
			}
		}

		/// <summary>
		/// The debug log. Also reached as Trace, the name UiHelpers.ShowError uses.
		/// </summary>
		public DebugLogger Logger
		{
			get
			{
				return this.traceManager;
			}
		}

		public DebugLogger Trace
		{
			get
			{
				return this.traceManager;
			}
		}

		public Notifier Notifier
		{
			get
			{
				return this.notifier;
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
