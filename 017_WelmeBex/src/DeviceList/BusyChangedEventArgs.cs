using System;

namespace DeviceList
{
    /// <summary>
    /// event data telling whether a search for devices is running
    /// </summary>
    public class BusyChangedEventArgs : EventArgs
    {
        /// <summary>
        /// default constructor
        /// </summary>
        /// <param name="IsBusy">whether a search is running</param>
        public BusyChangedEventArgs(bool IsBusy)
        {
            this.IsBusy = IsBusy;
        }

        /// <summary>
        /// whether a search is running
        /// </summary>
        public bool IsBusy { get; private set; }
    }
}
