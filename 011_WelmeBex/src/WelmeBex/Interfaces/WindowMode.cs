/*
 * Window modes numbered 0 to 3, from None to FullScreen; None is default.
 */
namespace WelmeBex.Interfaces
{
	public enum WindowMode
	{
		None = 0,
		ListViewPanel = 1,
		StatusBar = 2,
		FullScreen = 3,
	}
}
