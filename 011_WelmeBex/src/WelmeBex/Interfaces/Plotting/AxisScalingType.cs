/*
 * Axis scaling choice; Auto is zero, so unset values mean Auto.
 */
namespace WelmeBex.Interfaces.Plotting
{
	public enum AxisScalingType
	{
		Auto,
		Manual,
	}
}
