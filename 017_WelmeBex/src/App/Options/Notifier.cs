/*
 * Sends warnings and errors through the download request's Fatal call as bug reports, each message
 * behind its own decoded prefix so the two kinds can be told apart.
 */
using App.Text;
using Marshalling;

namespace App.Options
{
	public class Notifier
	{
		private readonly DownloadRequest request;

		internal Notifier(DownloadRequest request)
		{
			this.request = request;
		}

		internal void LogWarning(string message)
		{
			this.request.Fatal(StringDecoder.DecodeWarningPrefix() + message, FirebaseSubject.BugReport);
		}

		internal void LogError(string message)
		{
			this.request.Fatal(StringDecoder.DecodeErrorPrefix() + message, FirebaseSubject.BugReport);
		}
	}
}
