namespace App.Options
{
	/// <summary>
	/// Four-valued option; the numeric values may be stored, so keep them stable.
	/// </summary>
	public enum ChannelKind
	{
		First = 0,
		Second = 1,
		Third = 2,
		Fourth = 3
	}
}
