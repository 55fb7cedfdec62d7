namespace Marshalling
{
	/// <summary>
	/// Takes the program's crash and bug reports.
	/// </summary>
	public interface DownloadRequest
	{
		void Fatal(string message, FirebaseSubject subject);
	}

	/// <summary>
	/// What a report is about.
	/// </summary>
	public enum FirebaseSubject
	{
		BugReport
	}
}
