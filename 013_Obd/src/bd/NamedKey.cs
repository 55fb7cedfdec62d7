/*
 * Entry built from id, name, description and text that hashes by its ToString text.
 */
using Identity;

namespace bd;

internal class NamedKey : EntryInfo
{
	private bool firstFlag;

	private bool secondFlag;

	private int firstValue;

	private int secondValue;

	internal NamedKey(int id, string name, string description, string text)
		: base(id, name, description, text)
	{
	}

	public override int GetHashCode()
	{
		return ToString().GetHashCode();
	}
}
