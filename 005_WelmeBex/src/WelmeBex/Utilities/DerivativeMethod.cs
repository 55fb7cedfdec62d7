/*
 * Lists three numeric differentiation schemes a caller can choose from.
 */
using System.Reflection;
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities
{
	[ObfuscationAttribute(Exclude = false)]
	public enum DerivativeMethod
	{
		BackwardDifference,
		Trapezoidal,
		CentralDifference
	}
}
