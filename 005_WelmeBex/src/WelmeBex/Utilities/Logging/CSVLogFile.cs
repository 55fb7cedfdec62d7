/*
 * Describes one CSV log file by a display name and a path, both fixed in the constructor. FileSize
 * checks the disk on each read, so its value follows the file as it grows or is deleted.
 */
using System.IO;
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities.Logging
{
    public class CSVLogFile
    {
        private string displayName;

        public string DisplayName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return displayName; }
        }

        private string filePath;

        public string FilePath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return filePath; }
        }

        public string FileSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return File.Exists(filePath) ? new FileInfo(filePath).Length.ToString() : "0"; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CSVLogFile(string displayName, string filePath)
        {
            this.displayName = displayName;
            this.filePath = filePath;
        }
    }
}
