namespace App.Options
{
	/// <summary>
	/// Three-valued value source.
	/// </summary>
	internal enum ValueSource
	{
		First = 0,
		Second = 1,
		Third = 2
	}
}
