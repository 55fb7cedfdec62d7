namespace Licensing
{
	/// <summary>
	/// A single member valued 1; the default value 0 names no member.
	/// </summary>
	public enum Vendor
	{
		WelmeBex = 1
	}
}
