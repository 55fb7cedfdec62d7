/*
 * Derives a device token. It joins the machine name, a separator and a lowercased value read
 * through WMI for the drive root named by an environment variable. The result is encoded as ASCII
 * and hashed with the base class's ComputeHash. The four lookup strings are fetched once, in the
 * static constructor. A failed WMI step yields an empty value, so the token then rests on the
 * machine name alone.
 */
using System;
using System.Linq;
using System.Management;
using System.Threading.Tasks;

namespace Licensing
{
	internal class DeviceIdentity : HashProviderBase
	{
		private static readonly string environmentVariableName;

		private static readonly string wmiPropertyName;

		private static readonly string idSeparator;

		private static readonly string wmiQueryPrefix;

		internal override string Name => Environment.MachineName;

		/// <summary>
		/// Lowercasing keeps the hash independent of the letter case that WMI returns.
		/// </summary>
		private string MacAddress => GetMACAddress(Environment.GetEnvironmentVariable(environmentVariableName)).ToLowerInvariant();

		internal override PlatformType Source => PlatformType.WindowsDesktop;

		static DeviceIdentity()
		{
			environmentVariableName = (string)global::App.Text.StringDecoder.fii();
			wmiPropertyName = (string)global::App.Text.StringDecoder.fij();
			idSeparator = (string)global::App.Text.StringDecoder.fik();
			wmiQueryPrefix = (string)global::App.Text.StringDecoder.fil();
		}

		internal override Task<string> FetchTokenAsync()
		{
			string input = CreateHardwareIdString(Name, MacAddress);
			// ASCII encoding turns each non-ASCII character into '?', so names that differ only in
			// such characters hash alike.
			byte[] bytes = System.Text.Encoding.ASCII.GetBytes(input);
			// Completes synchronously, so the WMI query runs on the caller's thread.
			return Task.FromResult(ComputeHash(bytes));
		}

		private static string GetMACAddress(string drive)
		{
			string result;
			try
			{
				string mACAddress = string.Empty;
				// An unset variable passes null, and GetPathRoot(null) returns null, so the result
				// is empty.
				string pathRoot = System.IO.Path.GetPathRoot(drive);
				if (pathRoot == null)
				{
					result = mACAddress;
				}
				else
				{
					// For example, a root of C:\ becomes C: before the suffix check.
					string text = pathRoot.Replace(System.IO.Path.DirectorySeparatorChar.ToString(), string.Empty);
					if (!text.EndsWith((string)global::App.Text.StringDecoder.dxd()))
					{
						text += (string)global::App.Text.StringDecoder.dxd();
					}
					using (ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(wmiQueryPrefix + (string)global::App.Text.StringDecoder.fim() + text + (string)global::App.Text.StringDecoder.fim()))
					{
						using (ManagementObjectCollection managementObjectCollection = managementObjectSearcher.Get())
						{
							// Only the first match is used. With no match, FirstOrDefault returns
							// null, the indexer throws, and the catch returns an empty string.
							mACAddress = Enumerable.FirstOrDefault(Enumerable.Cast<ManagementObject>((System.Collections.IEnumerable)managementObjectCollection))[wmiPropertyName].ToString();
						}
					}
					result = mACAddress;
				}
			}
			catch
			{
				result = string.Empty;
			}
			return result;
		}

		private static string CreateHardwareIdString(string machineName, string macAddress)
		{
			return machineName + idSeparator + macAddress;
		}
	}
}
