namespace App.Options
{
	/// <summary>
	/// Four mode kinds, valued 0 to 3; default is First.
	/// </summary>
	public enum ModeKind
	{
		First = 0,
		Second = 1,
		Third = 2,
		Fourth = 3
	}
}
