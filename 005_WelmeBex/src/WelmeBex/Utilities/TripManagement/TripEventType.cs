/*
 * Kinds of trip event, numbered from 1; over-speed and idle come as start and stop pairs.
 */
using System.Reflection;

namespace WelmeBex.Utilities.TripManagement
{
    [ObfuscationAttribute(Exclude = false)]
    public enum TripEventType
    {
        HardBrake = 1,
        HardAcceleration = 2,
        OverSpeedStart = 3,
        OverSpeedStop = 4,
        IdleStart = 5,
        IdleStop = 6,
        Waypoint = 7
    }
}
