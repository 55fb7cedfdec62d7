/*
 * Stand-in for the resources of WelmeBex.Controls, which the first commit does not hold: each
 * image is a blank placeholder of its size.
 */
using System.Drawing;

namespace WelmeBex.Controls.Properties
{
    internal static class Resources
    {
        internal static Bitmap VirtualLEDOn16x16 => new Bitmap(16, 16);
        internal static Bitmap VirtualLEDOff16x16 => new Bitmap(16, 16);
    }
}
