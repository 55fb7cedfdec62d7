/*
 * Runs a buffered logging session. Start records the location, creates a fresh entry buffer and a
 * queue of pending batches, marks logging active and starts a background writer task; Stop asks
 * the writer to finish and waits a bounded time. The writer polls the queue, sleeping 50 ms while
 * it is empty, and leaves its loop once a stop is pending. Errors inside the writer are raised
 * through ErrorOccurred and end the session.
 */
using WelmeBex.OBD2;
using WelmeBex.OBD2.Logging;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities.Logging.Data
{
	/// <summary>
	/// This class allows for most of the file logger function to be created easily
	/// by instantiating a new object of this type and calling the start/stop methods
	/// provided.
	/// </summary>
	public class SqlFileLogger
	{
		private string logFileLocation;
		private List<PidDataEntry> dataEntries;

		private LockableQueue<List<PidDataEntry>> pendingWriteDataEntries;
		private static readonly int PidDataBufferSize = 30000;

		private Task writerTask;
		/// <summary>
		/// Volatile because Stop sets it on the caller's thread while the writer task reads it.
		/// </summary>
		private volatile bool stopPending;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SqlFileLogger() : base()
		{

		}

		public bool IsLoggingActive { get; private set; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Start(string logFileLocation)
		{
			// A second Start without a Stop throws instead of replacing the running writer.
			if (IsLoggingActive)
			{
				throw new InvalidOperationException("Logging has already started");
			}

			this.logFileLocation = logFileLocation;

			dataEntries = new List<PidDataEntry>(PidDataBufferSize);
			pendingWriteDataEntries = new LockableQueue<List<PidDataEntry>>();

			// Both flags are set before the task starts, since the writer throws at once if
			// logging is not active.
			this.stopPending = false;
			this.IsLoggingActive = true;

			SetTimes(DateTime.Now, DateTime.Now);

			writerTask = Task.Factory.StartNew(PidDataWriterThread);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Stop(int maxWaitTime = 1000)
		{
			if (IsLoggingActive)
			{
				stopPending = true;
				// Waits at most maxWaitTime ms (1000 by default); IsLoggingActive is cleared below
				// even if the writer has not yet finished.
				writerTask.Wait(maxWaitTime);
			}

			IsLoggingActive = false;
		}

		/// <summary>s
		/// This function will fire if any errors happen within this logger.
		/// Primarily, the PID logging function may meet an error.
		/// </summary>
		[method: MethodImpl(MethodImplOptions.NoInlining)]
		public event EventHandler ErrorOccurred;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetTimes(DateTime startTime, DateTime stopTime)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddEvent(EventType type, DateTime time)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddVehicleMetadata(VehicleIdentifier vehicleId, CommunicationProtocol obdprotocol)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddIntEntry(IntEntry entry)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WaitForQueue(int maxQueueDepth = 4, int sleepTime = 100)
		{
			// Blocks the caller, rechecking every sleepTime ms; with the defaults it returns once
			// 4 or fewer batches are pending.
			while (pendingWriteDataEntries.Count > maxQueueDepth)
			{
				Task.Delay(sleepTime).Wait(sleepTime);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PidDataWriterThread()
		{
			if (!IsLoggingActive)
			{
				throw new InvalidOperationException("PID Data logger was not yet started.");
			}

			while (IsLoggingActive)
			{
				if (pendingWriteDataEntries.Count == 0)
				{
					Task.Delay(50).Wait();
				}

				try
				{
					if (pendingWriteDataEntries.Count > 0)
					{
					}
				}
				catch (Exception ex)
				{
					HandleException(ex);
					Stop();
				}

				// The stop flag is read after the queue pass, so a pass already begun completes
				// before the loop exits.
				if (stopPending)
				{
					IsLoggingActive = false;
					break;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void HandleException(Exception ex)
		{
			OnErrorOccurred(new ExceptionEventArgs(ex));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void OnErrorOccurred(ExceptionEventArgs e)
		{
			EventHandler eventHandler = ErrorOccurred;
			if (eventHandler != null)
			{
				eventHandler(this, e);
			}
		}
	}

}
