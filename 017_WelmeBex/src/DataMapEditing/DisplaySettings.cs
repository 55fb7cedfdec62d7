namespace DataMapEditing
{
	/// <summary>
	/// How the graphs are shown. What the licence allows is kept for every graph at once: the
	/// graph page sets it from the licence rules when it starts.
	/// </summary>
	internal class DisplaySettings
	{
		internal static bool AllowCursors { get; set; }

		internal static bool AllowCombiningYAxes { get; set; }

		internal static bool AllowManualYAxisScaling { get; set; }
	}
}
