namespace App.Options
{
	/// <summary>
	/// Three product editions, numbered 0 to 2.
	/// </summary>
	public enum ProductEdition
	{
		First = 0,
		Second = 1,
		Third = 2
	}
}
