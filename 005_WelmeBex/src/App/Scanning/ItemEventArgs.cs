using System;

namespace App.Scanning
{
    /// <summary>
    /// Event arguments that carry an item together with reset and cancel flags.
    /// </summary>
    public partial class ItemEventArgs : EventArgs
    {
        /// <summary>
        /// Both flags are fixed at construction and default to false when left out.
        /// </summary>
        private readonly bool mIsCancel;
        private readonly bool mIsReset;

        /// <summary>
        /// creates a new instance of the event argument
        /// </summary>
        public ItemEventArgs(PidSource.IJobCursor cursor,  bool isReset = false, bool isCancel = false)
        {
            // The cursor is stored as given, with no null check.
            mCursor = cursor;
            mIsReset = isReset;
            mIsCancel = isCancel;
        }
    }
}
