namespace App.Options
{
	/// <summary>
	/// Two-valued state flag.
	/// </summary>
	public enum StateFlag
	{
		First = 0,
		Second = 1
	}
}
