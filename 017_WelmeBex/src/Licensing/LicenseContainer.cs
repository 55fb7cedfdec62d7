using System;
using System.IO;
using System.Xml.Serialization;

namespace Licensing
{
	/// <summary>
	/// The body of the licence service's refusal: the reason to show and its code.
	/// </summary>
	public class LicenseContainer
	{
		public string Signature { get; set; }

		public ActivationError Code { get; set; }

		/// <summary>
		/// Null when the body is no container.
		/// </summary>
		internal static LicenseContainer ReadFrom(Stream stream)
		{
			try
			{
				return (LicenseContainer)new XmlSerializer(typeof(LicenseContainer)).Deserialize(stream);
			}
			catch (InvalidOperationException)
			{
				return null;
			}
		}
	}

	/// <summary>
	/// The licence service's answer to SyncClient.PostAsync.
	/// </summary>
	public class LicenseSignature
	{
		public string Signature { get; set; }
	}
}
