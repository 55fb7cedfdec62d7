/*
 * Static class in the core namespace that declares no members.
 */
using System.Runtime.CompilerServices;

namespace WelmeBex.Core
{
    public static class StringUtility
    {
    }
}
