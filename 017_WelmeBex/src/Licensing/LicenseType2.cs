namespace Licensing
{
	/// <summary>
	/// Trial is 1 and Standard is 2, so the default value 0 names no member.
	/// </summary>
	public enum LicenseType2
	{
		Trial = 1,
		Standard = 2
	}
}
