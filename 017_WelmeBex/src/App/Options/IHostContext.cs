using WelmeBex.Interfaces;
using WelmeBex.Plugin;

namespace App.Options
{
	/// <summary>
	/// Services that the host exposes to data consumers such as dashboard items: the services of
	/// IContext that the pages share, and the ones only the main window's own controls read.
	/// </summary>
	public interface IHostContext : IContext
	{
		IErrorNotifier ErrorNotifier { get; }

		IColorTheme ColorTheme { get; }

		PollingModel DataSource { get; }

		PluginSettings PluginSettings { get; }

		IRedrawable Redrawer { get; }

		Hosting.IAnalytics GaugeLayout { get; }

		WelmeBex.Utilities.Logging.DebugLogger Logger { get; }

		Notifier Notifier { get; }

		Marshalling.DownloadRequest DownloadRequest { get; }
	}
}
