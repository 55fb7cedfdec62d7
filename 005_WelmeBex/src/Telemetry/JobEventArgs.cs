using System;
using App.Records;

namespace Telemetry
{
	/// <summary>
	/// Event data for a job that has written a log entry.
	/// </summary>
	public class JobEventArgs : EventArgs
	{
		private readonly string _fileName;
		private readonly CsvLogEntry _entry;

		public JobEventArgs(string fileName, CsvLogEntry entry)
		{
			// The file name and entry are stored as given, with no null check.
			this._fileName = fileName;
			this._entry = entry;
		}
	}
}
