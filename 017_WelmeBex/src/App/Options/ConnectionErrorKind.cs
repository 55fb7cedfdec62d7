namespace App.Options
{
	/// <summary>
	/// Kind of error a ConnectionErrorDisplay reports: a failed connect or a communication error.
	/// </summary>
	public enum ConnectionErrorKind
	{
		Connect = 0,
		Communication = 1
	}
}
