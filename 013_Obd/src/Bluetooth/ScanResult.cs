/*
 * Holds the device list and found flag from one scan, both fixed by the internal constructor. The
 * list is stored as given, not copied.
 */
using System.Collections.Generic;

namespace Bluetooth
{
	public partial class ScanResult
	{
		private readonly List<DeviceIdentity> devices;
		private readonly bool found;

		internal ScanResult(List<DeviceIdentity> devices, bool found)
		{
			this.devices = devices;
			this.found = found;
		}
	}
}
