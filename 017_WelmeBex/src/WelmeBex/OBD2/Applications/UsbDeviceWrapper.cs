namespace WelmeBex.OBD2.Applications
{
	/// <summary>
	/// One row of UsbSetup's adapter grid: a USB adapter and whether it is the one chosen.
	/// </summary>
	public class UsbDeviceWrapper
	{
		public UsbDeviceWrapper(UsbDevice device)
		{
			Device = device;
		}

		public UsbDevice Device { get; private set; }

		public bool Selected { get; set; }

		public string DeviceID
		{
			get { return Device.DeviceID; }
		}

		public string DisplayName
		{
			get { return Device.DisplayName; }
		}
	}
}
