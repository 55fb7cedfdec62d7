/*
 * Graph styles Bar, Line and LineArea, numbered 0 to 2; Bar is default.
 */
namespace WelmeBex.Interfaces.Plotting
{
	public enum GraphType
	{
		Bar,
		Line,
		LineArea,
	}
}
