/*
 * Event arguments that hand listeners the data recorder given at construction.
 */
using System;
using DataRecording;

namespace Telemetry
{
    public partial class DataRecorderEventArgs : EventArgs
    {
        public DataRecorderEventArgs(DataRecorder dataRecorder)
        {
            recorder = dataRecorder;
        }
    }
}
