namespace WelmeBex.OBD2.Applications
{
	public partial class DataLogging
	{
		/// <summary>
		/// Folder, file and XML names of the data-logging panel, and the formats its file names and
		/// playback filter are built with.
		/// </summary>
		private static class Local
		{
			// Logged-item selection, under the application data folder
			public const string LoggableItemsDirectory = "Logging";
			public const string LoggableItemsFile = "LoggedItems.xml";
			public const string LoggableItemsFileRootElement = "LoggableItems";
			public const string LoggableItemsFileRollingCulture = "Culture";
			public const string LoggableItemsFileVersion = "Version";
			public const string LoggableItemsFileCurrentVersion = LOGGING_SETTINGS_FILE_VERSION_1_01;
			public const string LoggableItemsFileLoggedPIDsGroup = "LoggedPIDs";

			// Log files, under the documents folder: {0} the time stamp, {1} the extension
			public const string LogFileDirectory = "Logs";
			public const string CsvLogFileDirectory = "CSV Logs";
			public const string DataFileName = "{0:yyyy-MM-dd HH-mm-ss}";
			public const string TdlFileName = "{0}.{1}";
			public const string TdlExtension = "tdl";
			public const string GzippedTdlExtension = "tdz";
			public const string PlaybackFileFilter = "Data logs (*.{0};*.{1})|*.{0};*.{1}";
		}
	}
}
