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
	/// <summary>
	/// Raised for each PID response. IsPlaybackData separates recorded data from live data.
	/// </summary>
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
		
		public PIDResponseEventArgs(GenericPIDResponse pidResponse, int frameNumber, bool isPlaybackData)
			: this(pidResponse)
		{
			FrameNumber = frameNumber;
			IsPlaybackData = isPlaybackData;
		}
		
		#endregion
		
		#region Properties
		
		public GenericPIDResponse PIDResponse
		{
			get { return m_pidResponse; }
		}
		
		/// <summary>
		/// Ties this response to its frame, matching PIDFrameCompletedEventArgs.FrameNumber.
		/// </summary>
		public int FrameNumber { get; private set; }
		public bool IsPlaybackData { get; private set; }
		
		#endregion
	}
}
