namespace App.Options
{
	/// <summary>
	/// State of a status bar lamp (StatusIndicator): off, connecting or connected.
	/// </summary>
	public enum IndicatorState
	{
		Off = 0,
		Connecting = 1,
		Connected = 2
	}
}
