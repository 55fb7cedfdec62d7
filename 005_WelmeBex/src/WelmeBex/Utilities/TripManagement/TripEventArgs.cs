/*
 * Event data carrying one Trip, set once at construction.
 */
using System;

namespace WelmeBex.Utilities.TripManagement
{
    public class TripEventArgs : EventArgs
    {
        public TripEventArgs(Trip trip)
        {
            Trip = trip;
        }

        public Trip Trip { get; private set; }
    }
}
