using System;
using System.Globalization;

namespace WelmeBex.Utilities.Logging
{
    /// <summary>
    /// Names of the CSV log files.
    /// </summary>
    internal static class LogHelpers
    {
        /// <summary>
        /// The file name of a log started at the given time, e.g. 2024-05-01 14-05-09.csv.
        /// </summary>
        internal static string CreateLogPath(DateTime startTime)
        {
            return startTime.ToString("yyyy-MM-dd HH-mm-ss", CultureInfo.InvariantCulture) + ".csv";
        }
    }
}
