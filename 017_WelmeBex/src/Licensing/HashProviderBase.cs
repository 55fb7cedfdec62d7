/*
 * Abstract base for providers that expose a name, a platform source and an asynchronous token
 * fetch. It also supplies SHA-1 hashing that returns Base64 text.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace Licensing
{
	internal abstract class HashProviderBase
	{
		internal abstract string Name { get; }

		internal abstract Task<string> FetchTokenAsync();

		internal abstract PlatformType Source { get; }

		internal string ComputeHash(string v)
		{
			// Encoding.ASCII replaces each non-ASCII character with '?' before hashing, so for
			// example "é" and "?" hash the same.
			return this.ComputeHash(Encoding.ASCII.GetBytes(v));
		}

		internal string ComputeHash(byte[] v)
		{
			using (SHA1 sha = SHA1.Create())
			{
				// The 20-byte SHA-1 digest always becomes 28 Base64 characters, ending in one '='
				// pad.
				return Convert.ToBase64String(sha.ComputeHash(v));
			}
		}
	}
}
