/*
 * Event data fixed at creation: a job stream, an index and a flag marking the final status.
 */
using System;
using Cursor;

namespace App.Timing
{
    public partial class StatusEventArgs : EventArgs
    {
        private readonly int index;
        private readonly bool isFinal;

        public StatusEventArgs(IJobStream job, int index, bool isFinal)
        {
            this.Job = job;
            this.index = index;
            this.isFinal = isFinal;
        }
    }
}
