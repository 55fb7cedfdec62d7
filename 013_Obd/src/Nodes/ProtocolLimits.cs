/*
 * Holds a private constant of 0xFF, the largest value one byte can hold.
 */
namespace Nodes
{
    internal static class ProtocolLimits
    {
        private const int MaxByteValue = 0xFF;
    }
}
