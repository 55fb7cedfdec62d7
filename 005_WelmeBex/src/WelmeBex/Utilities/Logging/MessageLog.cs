using System;
using WelmeBex.Core.Logging;

namespace WelmeBex.Utilities.Logging
{
	/// <summary>
	/// The program's message log: the debug messages and exceptions posted here reach the debug
	/// logger listening to it.
	/// </summary>
	public class MessageLog
	{
		public event EventHandler<DebugMessageLogEventArgs> DebugMessageAvailable;

		public event EventHandler<DebugMessageLogExceptionEventArgs> DebugExceptionAvailable;

		public void AddDebugMessage(DebugMessage message)
		{
			DebugMessageAvailable?.Invoke(this, new DebugMessageLogEventArgs(message));
		}

		public void AddDebugException(Exception exception)
		{
			DebugExceptionAvailable?.Invoke(this, new DebugMessageLogExceptionEventArgs(exception));
		}
	}

	public class DebugMessageLogEventArgs : EventArgs
	{
		public DebugMessageLogEventArgs(DebugMessage message)
		{
			Message = message;
		}

		public DebugMessage Message { get; private set; }
	}

	public class DebugMessageLogExceptionEventArgs : EventArgs
	{
		public DebugMessageLogExceptionEventArgs(Exception exception)
		{
			Exception = exception;
		}

		public Exception Exception { get; private set; }
	}
}
