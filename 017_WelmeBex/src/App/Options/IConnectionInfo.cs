namespace App.Options
{
	/// <summary>
	/// A connection's label and index, both readable and writable.
	/// </summary>
	public interface IConnectionInfo
	{
		string Label { get; set; }

		int Index { get; set; }
	}
}
