using System;
using System.Runtime.CompilerServices;
using WelmeBex.OBD2;

namespace WelmeBex.Utilities
{
	/// <summary>
	/// Lists the OBD2 PIDs the implementer must have read for it.
	/// </summary>
	public interface IReadPIDs
	{
		PID[] RequiredPIDs { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		/// <summary>
		/// Raised when RequiredPIDs may give another answer; the PID monitor reads it again.
		/// </summary>
		event EventHandler RequiredPIDsChanged;
	}
}
