/*
 * Kinds of debug message, numbered from 1, so the default value 0 names no member.
 */
using System.Reflection;

namespace WelmeBex.Core.Logging
{
    [Obfuscation(ApplyToMembers = false, Exclude = false)]
    public enum DebugMessageType
    {
        Information = 1,
        Data = 2,
        ApplicationStatus = 3
    }
}
