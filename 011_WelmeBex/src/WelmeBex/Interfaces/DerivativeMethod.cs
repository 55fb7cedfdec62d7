/*
 * Three derivative options, numbered 0 to 2; BackwardDifference is the default.
 */
namespace WelmeBex.Interfaces
{
	public enum DerivativeMethod
	{
		BackwardDifference,
		Trapezoidal,
		CentralDifference,
	}
}
