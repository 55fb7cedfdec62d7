namespace WelmeBex.OBD2.Applications
{
	/// <summary>
	/// A user-PID editor shown by UserDefinedPIDViewer: UserPID is the PID built from the editor's
	/// fields when the dialog closes with OK, or null when they don't make one.
	/// </summary>
	public interface IEditableUserPID
	{
		UserPID UserPID { get; }
	}
}
