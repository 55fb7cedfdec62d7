/*
 * Event data wrapping an Exception so an error can reach handlers through the EventArgs pattern;
 * the reference is fixed at construction.
 */
#region Using Directives

using System;

#endregion

namespace WelmeBex.Utilities
{
	/// <summary>
	/// Carries an exception to subscribers of an event.
	/// </summary>
	public class ExceptionEventArgs : EventArgs
	{
		#region Fields
		
		private Exception m_exception;
		
		#endregion
		
		#region Construction
		
		public ExceptionEventArgs(Exception exception)
		{
			m_exception = exception;
		}
		
		#endregion
		
		#region Properties
		
		public Exception Exception
		{
			get { return m_exception; }
		}
		
		#endregion
	}
}
