/*
 * Three internal scan modes, numbered 0 to 2, with Mode0 the default.
 */
namespace Adapters
{
    internal enum ScanMode
    {
        Mode0 = 0,
        Mode1 = 1,
        Mode2 = 2,
    }
}
