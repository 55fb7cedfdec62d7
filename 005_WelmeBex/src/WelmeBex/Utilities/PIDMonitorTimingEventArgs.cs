/*
 * Timing report for PID polling: a TimeSpan, a PIDs-per-second rate and an average rate. All three
 * arrive already computed; the class only stores and exposes them, with no calculation or
 * validation.
 */
using System;

namespace WelmeBex.Utilities
{
	/// <summary>
	/// Reports how fast PIDs are being read, both current and averaged.
	/// </summary>
	public class PIDMonitorTimingEventArgs : EventArgs
	{
		#region Fields
		
		private TimeSpan m_timeSpan;
		
		private Double m_pidsPerSecond;
		
		private Double m_averagePidsPerSecond;
		
		#endregion
		
		#region Construction
		
		public PIDMonitorTimingEventArgs(TimeSpan timeSpan, Double pidsPerSecond, 
				Double averagePidsPerSecond)
		{
			m_timeSpan = timeSpan;
			
			m_pidsPerSecond = pidsPerSecond;
			
			m_averagePidsPerSecond = averagePidsPerSecond;
		}
		
		#endregion
		
		#region Properties
		
		public TimeSpan TimeSpan
		{
			get { return m_timeSpan; }
		}
		
		public Double PIDsPerSecond
		{
			get { return m_pidsPerSecond; }
		}
		
		public Double AveragePIDsPerSecond
		{
			get { return m_averagePidsPerSecond; }
		}
		
		#endregion
	}
}
