namespace App.Options
{
	/// <summary>
	/// Two scan modes, valued 0 and 1; default is First.
	/// </summary>
	internal enum ScanMode
	{
		First = 0,
		Second = 1
	}
}
