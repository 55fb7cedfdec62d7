/*
 * Event data carrying one distance value, set once at construction and read-only afterward.
 */
using System;

namespace WelmeBex.Utilities
{
    public class DistanceUpdatedEventArgs : EventArgs
    {
    	public DistanceUpdatedEventArgs(double distance)
    	{
    	    Distance = distance;
    	}
    	
        public double Distance { get; private set; }
    }
}
