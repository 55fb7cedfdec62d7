using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using App.Text;

namespace Licensing
{
	/// <summary>
	/// Writes the XML bodies sent to the licence service and the digest that goes with each in the
	/// KeyLabel header, so the service can tell a body that changed on the way.
	/// </summary>
	internal static class LicenseSigner
	{
		internal static readonly string KeyLabel = (string)StringDecoder.LicenseSignatureHeader();

		internal static XmlWriterSettings IndentedSettings()
		{
			return new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
		}

		internal static void WriteXml(Stream stream, object value)
		{
			using (XmlWriter writer = XmlWriter.Create(stream, IndentedSettings()))
				new XmlSerializer(value.GetType()).Serialize(writer, value);
		}

		/// <summary>
		/// Base64 of the SHA-256 digest of the bytes.
		/// </summary>
		internal static string ComputeSignature(byte[] data)
		{
			using (SHA256 sha = SHA256.Create())
				return Convert.ToBase64String(sha.ComputeHash(data));
		}

		/// <summary>
		/// Digests the whole stream from its start and leaves it at its end.
		/// </summary>
		internal static string ComputeSignature(Stream stream)
		{
			stream.Seek(0, SeekOrigin.Begin);
			using (SHA256 sha = SHA256.Create())
				return Convert.ToBase64String(sha.ComputeHash(stream));
		}
	}
}
