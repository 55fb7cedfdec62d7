/*
 * Choices of numerical integration scheme. ForwardEuler is the only member and the default.
 */
using System.Reflection;

namespace WelmeBex.Core.Math
{
    [Obfuscation(Exclude = false)]
    public enum IntegralMethod
    {
        ForwardEuler
    }
}
