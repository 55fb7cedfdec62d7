/*
 * Lists the numeric integration schemes; forward Euler is the only one.
 */
using System.Reflection;

namespace WelmeBex.Utilities
{	
	[ObfuscationAttribute(Exclude = false)]
	public enum IntegralMethod
	{
		ForwardEuler
	}
}
