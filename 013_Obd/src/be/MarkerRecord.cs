/*
 * Empty type with no state and only a parameterless constructor.
 */
namespace be;

internal class MarkerRecord
{
	public MarkerRecord()
	{
	}
}
