/*
 * Runs one Bluetooth LE scan at a time. ExecuteAsync checks its options, marks the scanner busy
 * and awaits ScanCoreAsync. When a session exists and has logging enabled, it logs every device in
 * the result, then clears the busy flag.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using App.StringDecoding;

namespace Bluetooth
{
	internal partial class BluetoothLEScanner : IAdapterSession, IDisposable
	{
		private bool scanning;

		internal BluetoothLEScanner(SessionLogging.Session session)
		{
			this.session = session;
		}

		public void Dispose()
		{
		}

		public async Task<ScanResult> ExecuteAsync(ScanOptions options, CancellationToken cancellationToken)
		{
			if (options == null)
			{
				throw new ArgumentNullException((string)StringDecoder.agsy());
			}
			// A second call made while a scan is still running fails at once instead of waiting
			// for the first one.
			if (IsScanning)
			{
				throw new InvalidOperationException((string)StringDecoder.agsz());
			}
			IsScanning = true;
			try
			{
				ScanResult result = await ScanCoreAsync(options, cancellationToken);
				if (session?.IsLogEnabled() ?? false)
				{
					foreach (DeviceIdentity device in result.Devices)
					{
						session.Log(string.Format((string)StringDecoder.agta(), device.Name, device.Address, device.SignalStrength, device.IsConnectable), SessionLogging.LogLevel.Info);
					}
				}
				return result;
			}
			finally
			{
				// This runs after success, an exception or cancellation, so a failed scan never
				// leaves the scanner marked busy.
				IsScanning = false;
			}
		}
	}
}
