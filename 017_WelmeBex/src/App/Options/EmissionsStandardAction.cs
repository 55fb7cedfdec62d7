namespace App.Options
{
	/// <summary>
	/// What the readiness page does with the emissions standard chosen in the selector: edit it,
	/// remove it, or create a new one.
	/// </summary>
	internal enum EmissionsStandardAction
	{
		EditExisting = 0,
		RemoveExisting = 1,
		CreateNew = 2
	}
}
