namespace WelmeBex.OBD2.Applications
{
	/// <summary>
	/// The pieces of the date stamp that LogsPage.GetDateTimeStamp puts into log file names: the
	/// separator before the date and the ending after it. The stamp's users pass it into a file
	/// name whose dialog adds the extension, so the ending is empty.
	/// </summary>
	internal static class GlobalData
	{
		public const string LOG_FILE_NAME_APPEND = "_";
		public const string LOG_EXTENSION = "";
	}
}
