/*
 * Five activation levels, numbered 0 to 4 in declaration order.
 */
namespace App.Activation
{
	internal enum Level
	{
		First = 0,
		Second = 1,
		Third = 2,
		Fourth = 3,
		Fifth = 4
	}
}
