/*
 * Choices of numerical differentiation scheme. BackwardDifference, listed first, is the default
 * value.
 */
using System.Reflection;

namespace WelmeBex.Core.Math
{
    [Obfuscation(Exclude = false)]
    public enum DerivativeMethod
    {
        BackwardDifference,
        Trapezoidal,
        CentralDifference
    }
}
