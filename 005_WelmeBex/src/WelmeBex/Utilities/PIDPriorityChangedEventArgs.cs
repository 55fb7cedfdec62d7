/*
 * Event data naming a PID and its UInt32 priority value, both set once at construction and exposed
 * through read-only properties.
 */
using System;

using WelmeBex.OBD2;

namespace WelmeBex.Utilities
{
	/// <summary>
	/// Raised when a PID's polling priority changes.
	/// </summary>
	public class PIDPriorityChangedEventArgs : EventArgs
	{
		#region Fields
		
		private PID m_pid;
		
		private UInt32 m_priority;
		
		#endregion
		
		#region Construction
		
		public PIDPriorityChangedEventArgs(PID pid, UInt32 priority)
		{
			m_pid = pid;
			
			m_priority = priority;
		}
		
		#endregion
		
		#region Properties
		
		public PID PID
		{
			get { return m_pid; }
		}
		
		public UInt32 Priority
		{
			get { return m_priority; }
		}
		
		#endregion
	}
}
