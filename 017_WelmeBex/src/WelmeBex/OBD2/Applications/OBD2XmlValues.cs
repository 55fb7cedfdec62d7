namespace WelmeBex.Common
{
	/// <summary>
	/// Element and attribute names of the saved OBD service results files (vehicle information).
	/// </summary>
	public static class OBD2XmlValues
	{
		public const string Service09ElementName = "Service09Results";
		public const string LanguageAttribute = "Culture";
		public const string VersionAttribute = "Version";
	}
}
