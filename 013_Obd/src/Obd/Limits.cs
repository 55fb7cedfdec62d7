/*
 * Holds ProtocolMarker, an internal byte constant of 241, inlined into callers at compile time.
 */
namespace Obd
{
    internal static class Limits
    {
        internal const byte ProtocolMarker = 241;
    }
}
