/*
 * Two activation modes, valued 0 and 1; the default is First.
 */
namespace App.Activation
{
	internal enum Mode
	{
		First = 0,
		Second = 1
	}
}
