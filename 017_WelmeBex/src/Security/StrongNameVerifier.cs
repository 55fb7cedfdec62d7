/*
 * Checks an assembly's strong-name signature in two stages. First its public key token must match
 * a given token byte for byte; only then is the native mscoree verification called.
 * IsSignatureInvalid applies this to the executing assembly with PublicKeyToken, and IsUnsignedBy
 * takes any assembly and token. GetVersionHash folds the executing assembly's version into one
 * integer.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Security
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class StrongNameVerifier
	{
		[DllImport("mscoree.dll", EntryPoint = "StrongNameSignatureVerificationEx", ExactSpelling = true, CharSet = CharSet.Unicode)]
		private static extern bool StrongNameSignatureVerificationEx(string filePath, bool forceVerification, ref bool wasVerified);

		[EditorBrowsable(EditorBrowsableState.Never)]
		internal static int GetVersionHash()
		{
			Version version = Assembly.GetExecutingAssembly().GetName().Version;
			return version.Major ^ version.Minor ^ version.Build ^ version.Revision;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		private static bool IsSignedBy(Assembly assembly, byte[] token)
		{
			// The token test runs first, so the native call is made only when the tokens already
			// match.
			if (!HasPublicKeyToken(assembly, token))
			{
				return false;
			}
			bool result = false;
			// The result is true only when the native call succeeds and also reports through the
			// ref flag that verification was actually performed.
			return StrongNameVerifier.StrongNameSignatureVerificationEx(StrongNameVerifier.GetLocation(assembly), true, ref result) & result;
		}

		private static string GetLocation(Assembly assembly)
		{
			return assembly.Location;
		}

		private static bool HasPublicKeyToken(Assembly assembly, byte[] token)
		{
			byte[] publicKeyToken = assembly.GetName().GetPublicKeyToken();
			// A missing token, or one whose length differs, fails before any bytes are compared.
			if (publicKeyToken == null || publicKeyToken.Length != token.Length)
			{
				return false;
			}
			for (int i = 0; i < publicKeyToken.Length; i++)
			{
				if (publicKeyToken[i] != token[i])
				{
					return false;
				}
			}
			return true;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		internal static bool IsSignatureInvalid
		{
			get
			{
				return !StrongNameVerifier.IsSignedBy(Assembly.GetExecutingAssembly(), StrongNameVerifier.PublicKeyToken);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		internal static bool IsUnsignedBy(Assembly assembly, byte[] token)
		{
			return !StrongNameVerifier.IsSignedBy(assembly, token);
		}

		// Public key token of the signing key.
		internal static readonly byte[] PublicKeyToken = new byte[]
		{
			0,
			0,
			0,
			0,
			0,
			0,
			0,
			0
		};
	}
}
