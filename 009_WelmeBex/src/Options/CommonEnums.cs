/*
 * Defines small enumerations for option levels, phases, a mode and motion direction, spread over
 * three namespaces.
 */
namespace Options
{
    public enum OptionLevel
    {
        First = 0,
        Second = 1,
        Third = 2,
        Fourth = 3,
        Fifth = 4
    }
}

namespace Geometry
{
    public enum Phase { 
        Start = 0,
        Middle = 1,
        End = 2
    }

    public enum Mode
    {
        Standard = 0
    }
}

namespace Motion
{
    /// <summary>
    /// Values are signed, so casting a member to int gives a multiplier of +1, 0 or -1.
    /// </summary>
    public enum Direction
    {
        Positive = 1,
        Neutral = 0,
        Negative = -1
    }
}
