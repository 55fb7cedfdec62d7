namespace App.Options
{
	/// <summary>
	/// Day and night theme modes; Day, 0, is the default.
	/// </summary>
	public enum ThemeMode
	{
		Day = 0,
		Night = 1
	}
}
