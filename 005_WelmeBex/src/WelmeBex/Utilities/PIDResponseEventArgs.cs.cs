/*
 * Event data carrying one GenericPIDResponse, which is a sensor reading. It is stored at
 * construction and exposed through a getter only, so handlers cannot reassign the reference.
 */
#region Using Directives

using System;

using WelmeBex.OBD2;

#endregion

namespace WelmeBex.Utilities
{
	public class PIDResponseEventArgs : EventArgs
	{
		#region Fields
		
		private GenericPIDResponse m_pidResponse;
		
		#endregion
		
		#region Construction
		
		public PIDResponseEventArgs(GenericPIDResponse pidResponse)
		{
			m_pidResponse = pidResponse;
		}
		
		#endregion
		
		#region Properties
		
		public GenericPIDResponse PIDResponse
		{
			get { return m_pidResponse; }
		}
		
		#endregion
	}
}
