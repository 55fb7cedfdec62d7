/*
 * Exposes one read-only flag, TouchScreenSize; implementers decide its value.
 */
namespace WelmeBex.Interfaces
{
	public interface ILayoutPreferences
	{
		bool TouchScreenSize
		{
			get;
		}
	}
}
