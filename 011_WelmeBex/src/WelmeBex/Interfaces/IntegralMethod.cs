/*
 * Single integration option, ForwardEuler, which is zero and so the default.
 */
namespace WelmeBex.Interfaces
{
	public enum IntegralMethod
	{
		ForwardEuler,
	}
}
