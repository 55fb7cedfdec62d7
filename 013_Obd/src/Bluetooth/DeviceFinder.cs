/*
 * Holds a logging session and an optional adapter session. Dispose releases the adapter session
 * and then clears the reference.
 */
using System;

namespace Bluetooth
{
	public partial class DeviceFinder : IDisposable
	{
		private IAdapterSession adapterSession;

		public DeviceFinder(SessionLogging.Session session)
		{
			this.session = session;
		}

		public void Dispose()
		{
			adapterSession?.Dispose();
			adapterSession = null;
		}
	}
}
