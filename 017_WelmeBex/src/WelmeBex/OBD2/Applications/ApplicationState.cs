namespace WelmeBex.OBD2.Applications
{
	/// <summary>
	/// Program-wide state the screens share: whether a connection progress dialog is open.
	/// </summary>
	internal static class ApplicationState
	{
		internal static bool IsConnectionDialogOpen { get; private set; }

		internal static void SetConnectionDialogState(bool isOpen)
		{
			IsConnectionDialogOpen = isOpen;
		}
	}
}
