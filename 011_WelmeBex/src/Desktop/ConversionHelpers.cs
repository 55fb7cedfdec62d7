/*
 * An empty static class named for conversion helpers, with no members.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Desktop
{
    public static class ConversionHelpers
    {
    }
}
