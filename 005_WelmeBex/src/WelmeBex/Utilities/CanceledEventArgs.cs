/*
 * Event data holding one canceled flag, fixed at construction.
 */
using System;

namespace WelmeBex.Utilities
{
	public class CanceledEventArgs : EventArgs
	{
		public CanceledEventArgs(bool canceled)
	    {
			Canceled = canceled;
		}
		public bool Canceled { get; private set; }
	}
}
