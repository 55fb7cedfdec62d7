namespace App.Common
{
	/// <summary>
	/// How a status bar panel is sized: Fixed keeps its own width; Spring panels share the width
	/// the fixed ones leave.
	/// </summary>
	public enum StatusPanelSizing
	{
		Fixed = 0,
		Spring = 1
	}
}
