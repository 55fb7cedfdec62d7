using System;
using WelmeBex.OBD2;

namespace WelmeBex.Utilities
{
    /// <summary>
    /// Raised for each PID response. IsPlaybackData separates recorded data from live data.
    /// </summary>
    public class PIDResponseEventArgs : EventArgs
    {
        public PIDResponseEventArgs(GenericPIDResponse pidResponse, int frameNumber, bool isPlaybackData)
        {
            FrameNumber = frameNumber;
            IsPlaybackData = isPlaybackData;
        }

        /// <summary>
        /// Ties this response to its frame, matching PIDFrameCompletedEventArgs.FrameNumber.
        /// </summary>
        public int FrameNumber { get; private set; }
        public bool IsPlaybackData { get; private set; }
    }
}
