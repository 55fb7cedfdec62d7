/*
 * Immutable bundle that ties a source string, target directory and file name to its CsvLogEntry
 * and an auto-upload flag; the constructor stores every argument as given, without checks, so
 * nulls pass through.
 */
namespace App.Records
{
    public class CsvRow
    {
        private readonly string source;
        private readonly string directory;
        private readonly string fileName;
        private readonly bool autoUpload;
        private readonly CsvLogEntry logEntry;

        public CsvRow(string source, string directory, string fileName, CsvLogEntry logEntry, bool autoUpload)
        {
            this.source = source;
            this.directory = directory;
            this.fileName = fileName;
            this.autoUpload = autoUpload;
            this.logEntry = logEntry;
        }
    }
}
