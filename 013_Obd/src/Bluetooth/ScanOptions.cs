/*
 * Scan settings: scanning is enabled with a 10000 ms timeout by default, and deviceName and
 * deviceFound start as null.
 */
using System;

namespace Bluetooth
{
	public class ScanOptions
	{
		private Action<IDeviceInfo> deviceFound;
		private string deviceName;
		private bool enabled = true;
		private int timeoutMilliseconds = 10000;
	}
}
