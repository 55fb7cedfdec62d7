/*
 * Event data carrying one TripEvent, fixed at construction with a private setter.
 */
using System;

namespace WelmeBex.Utilities.TripManagement
{
    public class TripEventEventArgs : EventArgs
    {
        public TripEventEventArgs(TripEvent tripEvent)
        {
            TripEvent = tripEvent;
        }

        public TripEvent TripEvent { get; private set; }
    }
}
