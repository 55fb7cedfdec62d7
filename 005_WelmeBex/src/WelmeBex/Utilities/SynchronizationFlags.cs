/*
 * Bit flags for sync state, so pending and complete for both services can combine.
 */
using System;
using System.Reflection;

namespace WelmeBex.Utilities
{
	[Flags]
	[ObfuscationAttribute(Exclude = false)]
	public enum SynchronizationFlags
	{
		None = 0,
		DropboxPending = 1,
		DropboxComplete = 2,
		iCloudPending = 4,
		iCloudComplete = 8
	}
}
