/*
 * Pairs a fixed name with changeable units text and optional extra unit data.
 */
namespace Charting;


public class NamedUnit
{
	public string Name { get; }

	public string Units { get; set; }

	public string OptionalUnitData { get; set; }

	public NamedUnit(string name, string units)
	{
		Name = name;
		Units = units;
	}
}
