/*
 * Event data pairing a CSV log file path with one CSVLogEntry, both set once at construction and
 * read-only afterward.
 */
using System;
using WelmeBex.Utilities.TripManagement;

namespace WelmeBex.Utilities.Logging
{
    public class CsvLogFileEventArgs : EventArgs
    {
        public CsvLogFileEventArgs(string logFilePath, CSVLogEntry logEntry)
        {
            LogFilePath = logFilePath;
            LogEntry = logEntry;
        }

        public string LogFilePath { get; private set; }
        public CSVLogEntry LogEntry { get; private set; }
    }
}
