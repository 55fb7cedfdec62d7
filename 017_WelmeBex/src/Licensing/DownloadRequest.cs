namespace Licensing
{
	/// <summary>
	/// Tells whether the licence lets a feature be fetched; built by an IDownloadProvider.
	/// </summary>
	public class DownloadRequest
	{
		private bool available;

		public void SetAvailable(bool available)
		{
			this.available = available;
		}

		public bool IsAvailable()
		{
			return this.available;
		}
	}

	/// <summary>
	/// Builds the request for one feature key.
	/// </summary>
	public interface IDownloadProvider
	{
		DownloadRequest BuildRequest(string key);
	}
}
