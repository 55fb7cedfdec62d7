/*
 * Four priorities, valued 0 to 3; default(Priority) is First.
 */
namespace App.Common
{
	public enum Priority
	{
		First = 0,
		Second = 1,
		Third = 2,
		Fourth = 3
	}
}
