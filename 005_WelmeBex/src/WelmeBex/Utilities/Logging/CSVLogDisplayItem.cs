/*
 * Write-only holder for one row in a log display: a name, a value, a progress flag, and the log
 * file and log entry that row refers to. Every property only stores its value in a private field.
 */
namespace WelmeBex.Utilities.Logging
{
    public class CSVLogDisplayItem
    {
        private string displayName;

        public string DisplayName
        {
            set { this.displayName = value; }
        }

        private string value;

        public string Value
        {
            set { this.value = value; }
        }

        private bool isInProgress;

        public bool IsInProgress
        {
            set { this.isInProgress = value; }
        }

        /// <summary>
        /// Stores the CSVLogFile reference it is given, not a copy.
        /// </summary>
        private CSVLogFile logFile;

        public CSVLogFile LogFile
        {
            set { this.logFile = value; }
        }

        private WelmeBex.Utilities.TripManagement.CSVLogEntry logEntry;

        public WelmeBex.Utilities.TripManagement.CSVLogEntry LogEntry
        {
            set { this.logEntry = value; }
        }
    }
}
