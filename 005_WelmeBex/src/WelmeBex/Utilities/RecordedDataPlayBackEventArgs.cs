/*
 * Playback status event for recorded logs. It tells whether playback is running, gives the current
 * and previous PlaybackState so handlers can see the transition, and carries the logged PIDs and
 * the RecordedData. Every value is set once in the constructor.
 */
using System;
using System.Collections.Generic;

using WelmeBex.OBD2;

namespace WelmeBex.Utilities
{
	public class RecordedDataPlayBackEventArgs : EventArgs
	{
		#region Fields
		
		private Boolean m_playbackRunning;
		
		private List<PID> m_loggedPIDs;
		
		#endregion
		
		#region Construction
		
		public RecordedDataPlayBackEventArgs(Boolean playbackRunning, PlaybackState playbackState,
				PlaybackState lastPlaybackState, List<PID> loggedPIDs, RecordedData recordedData)
		{
			m_playbackRunning = playbackRunning;
			
			PlaybackState = playbackState;
			
			LastPlaybackState = lastPlaybackState;
			
			// The caller's list is kept by reference, so later changes to it show through
			// LoggedPIDs.
			m_loggedPIDs = loggedPIDs;
			
			RecordedData = recordedData;
		}
		
		/// <summary>
		/// Carries both the new and the previous playback state, so a handler can react to the
		/// transition.
		/// </summary>
		public RecordedDataPlayBackEventArgs(Boolean playbackRunning, PlaybackState playbackState,
				PlaybackState lastPlaybackState, String fileName, VehicleIdentifier vehicleIdentifier)
		{
			m_playbackRunning = playbackRunning;
			
			PlaybackState = playbackState;
			
			LastPlaybackState = lastPlaybackState;
			
			FileName = fileName;
			
			VehicleIdentifier = vehicleIdentifier;
		}
		
		#endregion
		
		#region Properties
		
		public Boolean PlaybackRunning
		{
			get { return m_playbackRunning; }
		}
		
		public PlaybackState PlaybackState
		{
			get;
			private set;
		}
		
		public PlaybackState LastPlaybackState
		{
			get;
			private set;
		}
		
		public List<PID> LoggedPIDs
		{
			get { return m_loggedPIDs; }
		}
		
		public RecordedData RecordedData
		{
			get;
			private set;
		}
		
		public String FileName
		{
			get;
			private set;
		}
		
		public VehicleIdentifier VehicleIdentifier
		{
			get;
			private set;
		}
		
		#endregion
	}
}
