namespace Updating
{
	/// <summary>
	/// How an UpdateRequiredException is to be handled: Ignore shows nothing.
	/// </summary>
	public enum UpdatePolicy
	{
		Ignore,
		Recommended,
		Required
	}
}
