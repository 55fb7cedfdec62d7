/*
 * Event data carrying one LogSnapshot, set once at construction and read-only.
 */
using System;

namespace WelmeBex.Utilities.Logging
{
	public class LogSnapshotEventArgs : EventArgs
	{
		public LogSnapshotEventArgs(LogSnapshot snapshot)
		{
            Snapshot = snapshot;
		}

        public LogSnapshot Snapshot { get; private set; }
	}
}
