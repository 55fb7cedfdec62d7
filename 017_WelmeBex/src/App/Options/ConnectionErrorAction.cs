namespace App.Options
{
	/// <summary>
	/// The user's choice in a ConnectionErrorDisplay: Cancel or Retry after a failed connect,
	/// Reconnect or Disconnect after a communication error. The numeric values may be stored, so
	/// keep them stable.
	/// </summary>
	public enum ConnectionErrorAction
	{
		Cancel = 0,
		Retry = 1,
		Reconnect = 2,
		Disconnect = 3
	}
}
