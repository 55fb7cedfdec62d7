/*
 * A fixed IHost that reports no detail, no retry and never offline, and never raises
 * StatusChanged.
 */
using System;

namespace App.Updates {
	internal class Host : IHost {
		public HostDetail Detail => HostDetail.None;
		public bool CanRetry => false;
		public bool IsOffline => false;

		public event EventHandler<Dispatching.StatusEventArgs> StatusChanged;
	}
}
