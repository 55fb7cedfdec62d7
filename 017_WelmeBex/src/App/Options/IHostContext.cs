using WelmeBex.Interfaces;

namespace App.Options
{
	/// <summary>
	/// Services that the host exposes to data consumers such as report exporters.
	/// </summary>
	public interface IHostContext
	{
		IErrorNotifier ErrorNotifier { get; }

		string ApplicationName { get; }

		string ApplicationVersion { get; }

		IColorTheme ColorTheme { get; }

		PollingModel DataSource { get; }

		PluginSettings PluginSettings { get; }

		IWindowManager WindowManager { get; }

		IRedrawable Redrawer { get; }

		GaugeLayout GaugeLayout { get; }
	}
}
