/*
 * Two detail levels; Simple is 0 and is the default value.
 */
namespace App.Options
{
	public enum DetailLevel
	{
		Simple = 0,
		Advanced = 1
	}
}
