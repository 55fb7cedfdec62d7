namespace App.Options
{
	/// <summary>
	/// First and Fourth share the value 15, so 15 has two names.
	/// </summary>
	public enum LayoutOption
	{
		First = 15,
		Second = 2,
		Third = 4,
		Fourth = 15
	}
}
