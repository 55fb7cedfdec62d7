/*
 * Three flag kinds, valued 0 to 2; default is First.
 */
namespace App.Options
{
	public enum FlagKind
	{
		First = 0,
		Second = 1,
		Third = 2
	}
}
