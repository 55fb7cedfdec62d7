/*
 * Event data for a finished PID frame, giving its frame number and a playback-data flag, both
 * fixed at construction.
 */
using System;

namespace WelmeBex.Utilities
{
    public class PIDFrameCompletedEventArgs : EventArgs
    {
        public PIDFrameCompletedEventArgs(int frameNumber, bool isPlaybackData)
        {
            FrameNumber = frameNumber;
            IsPlaybackData = isPlaybackData;
        }

        public int FrameNumber { get; private set; }
        public bool IsPlaybackData { get; private set; }
    }
}
