/*
 * Event arguments that carry a single GeoPoint, stored unchanged from the constructor argument.
 */
using System;

namespace App.Geo
{
    public class GeoPointEventArgs : EventArgs
    {
        private readonly GeoPoint point;

        public GeoPointEventArgs(GeoPoint point)
        {
            this.point = point;
        }
    }
}
