/*
 * Bundles the host services that a plugin reads into one object. The constructor fills every
 * property, and no shown member changes them afterwards.
 */
using WelmeBex.Interfaces;

namespace App.Options
{
	internal class PluginContext : IPluginContext
	{
		public string ApplicationDataDirectory { get; private set; }

		public IColorTheme ColorTheme { get; private set; }

		public IErrorDisplay ErrorDisplay { get; private set; }

		public IPreferences IPreferences { get; private set; }

		public string MyDocumentsPath { get; private set; }

		public WelmeBex.Utilities.PIDMonitor PidMonitor { get; private set; }

		public WelmeBex.OBD2.ScanTool ScanTool { get; private set; }

		public IWindowManager WindowManager { get; private set; }

		/// <summary>
		/// Arguments are stored without null checks, so any property can read back null. The
		/// IPreferences property carries its type's name.
		/// </summary>
		internal PluginContext(IPreferences preferences, IErrorDisplay errorDisplay, WelmeBex.OBD2.ScanTool scanTool, WelmeBex.Utilities.PIDMonitor pidMonitor, string myDocumentsPath, string applicationDataDirectory, WelmeBex.Plugin.PluginSettings pluginSettings, IColorTheme theme, IWindowManager windowManager)
		{
			IPreferences = preferences;
			ErrorDisplay = errorDisplay;
			ScanTool = scanTool;
			PidMonitor = pidMonitor;
			MyDocumentsPath = myDocumentsPath;
			ColorTheme = theme;
			ApplicationDataDirectory = applicationDataDirectory;
			WindowManager = windowManager;
		}
	}
}
