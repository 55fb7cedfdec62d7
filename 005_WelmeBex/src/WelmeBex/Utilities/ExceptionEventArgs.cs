using System;

namespace WelmeBex.Utilities
{
	/// <summary>
	/// Carries an exception to subscribers of an event.
	/// </summary>
	public class ExceptionEventArgs : EventArgs
	{
	    public ExceptionEventArgs(Exception exception)
	    {
	    }
	}
}
