using System.Net.Http;

namespace App.Updates
{
	/// <summary>
	/// The one HttpClient the licence, update and content clients share.
	/// </summary>
	internal static class HttpClientProvider
	{
		private static readonly HttpClient client = new HttpClient();

		internal static HttpClient GetClient()
		{
			return client;
		}
	}
}
