/*
 * What gets highlighted: None (the default), a Control, or a Color.
 */
namespace App.Options
{
	public enum HighlightTarget
	{
		None = 0,
		Control = 1,
		Color = 2
	}
}
