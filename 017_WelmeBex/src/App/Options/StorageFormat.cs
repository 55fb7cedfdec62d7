namespace App.Options
{
	/// <summary>
	/// An image is kept either as a file path (the default) or as binary data.
	/// </summary>
	public enum StorageFormat
	{
		FilePath = 0,
		Binary = 1
	}
}
