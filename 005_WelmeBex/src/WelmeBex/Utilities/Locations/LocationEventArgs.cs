/*
 * Event data taking a Location at construction but exposing no properties.
 */
using System;

namespace WelmeBex.Utilities.Locations
{
    public class LocationEventArgs : EventArgs
    {
        public LocationEventArgs(Location location)
        {
        }
    }
}
