using System;
using WelmeBex.Core.Logging;

namespace WelmeBex.Utilities.Logging
{
	/// <summary>
	/// A debug message made from an exception: its full text, stack trace included.
	/// </summary>
	public class DebugException : DebugMessage
	{
		public DebugException(Exception exception)
			: base(exception.ToString(), DebugMessageType.Information, DateTime.Now)
		{
			Exception = exception;
		}

		public Exception Exception { get; private set; }
	}
}
