using System;
using WelmeBex.OBD2;

namespace WelmeBex.Utilities
{
    public class RecordedDataPlayBackEventArgs : EventArgs
    {
		/// <summary>
		/// Carries both the new and the previous playback state, so a handler can react to the
		/// transition.
		/// </summary>
		public RecordedDataPlayBackEventArgs(bool playbackRunning, PlaybackState playbackState, PlaybackState lastPlaybackState, string fileName, VehicleIdentifier vehicleIdentifier)
        {
            PlaybackState = playbackState;
            LastPlaybackState = lastPlaybackState;
            FileName = fileName;
            VehicleIdentifier = vehicleIdentifier;
        }

        public PlaybackState PlaybackState { get; private set; }
        public PlaybackState LastPlaybackState { get; private set; }
        public string FileName { get; private set; }
        public VehicleIdentifier VehicleIdentifier { get; private set; }
    }
}
