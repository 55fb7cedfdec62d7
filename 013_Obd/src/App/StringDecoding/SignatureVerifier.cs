/*
 * Declares an eight-byte public key token and a platform-invoke binding to the strong-name
 * signature check exported by mscoree.dll, with the class hidden from editor member lists.
 */
#nullable disable
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace App.StringDecoding
{
  [EditorBrowsable(EditorBrowsableState.Never)]
  internal class SignatureVerifier
  {
    internal static readonly byte[] PublicKeyToken = new byte[8]
    {
      (byte) 0,
      (byte) 0,
      (byte) 0,
      (byte) 0,
      (byte) 0,
      (byte) 0,
      (byte) 0,
      (byte) 0
    };

    /// <summary>
    /// Through wasVerified the native call reports whether a check actually ran, separately from
    /// the boolean it returns.
    /// </summary>
    [DllImport("mscoree.dll", EntryPoint = "StrongNameSignatureVerificationEx", CharSet = CharSet.Unicode, ExactSpelling = true)]
    private static extern bool VerifyStrongNameSignature(string filePath, bool forceVerification, ref bool wasVerified);
  }
}
