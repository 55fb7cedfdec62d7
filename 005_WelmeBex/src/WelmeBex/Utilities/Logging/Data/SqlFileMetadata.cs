using System;

namespace WelmeBex.Utilities.Logging.Data
{
    /// <summary>
    /// Header values read from a log file; the defaults of zero and tick zero remain when a value
    /// is missing.
    /// </summary>
    public class SqlFileMetadata
    {
        #region Properties


        public int Version { get; internal set; } = 0;

        /// <summary>
        /// When the log file was intially created.
        /// </summary>
        /// <value>The start time.</value>
        public DateTime StartTime { get; internal set; } = new DateTime(0);

        /// <summary>
        /// When the log file was closed.
        /// </summary>
        /// <value>The stop time.</value>
        public DateTime StopTime { get; internal set; } = new DateTime(0);

        /// <summary>
        /// The number of PID data elements in the file.
        /// </summary>
        /// <value>The pid data count.</value>
        public int PidDataCount { get; internal set; } = 0;

        /// <summary>
        /// When logging first began, we notice the time, and send a 0x01 command (if needed)
        /// For each loop we add 1 to this number.
        /// </summary>
        /// <value>The first PID frame number.</value>
        public int FirstPidFrameNumber { get; internal set; } = 0;

        /// <summary>
        /// The number of PID frames in the log file. This is different than the PID response count.
        /// One PID request can cause many PIDs to be added to the log.
        /// </summary>
        /// <value>The pid frame count.</value>
        public int PidFrameCount { get; internal set; } = 0;

        #endregion
    }
}
