/*
 * Operating systems the program distinguishes, with explicit int values starting at 0, so Windows
 * is the default.
 */
using System.Reflection;

namespace WelmeBex.Core.Runtime
{
    [Obfuscation(Exclude = false)]
    public enum Platform : int
    {
        Windows = 0,
        MacOS = 1,
        IOS = 2,
        Android = 3,
        Linux = 4
    }
}
