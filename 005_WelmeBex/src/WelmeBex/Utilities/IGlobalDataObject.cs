/*
 * Contract for objects identified by a string Id that callers read and set.
 */
using WelmeBex.Utilities.VehicleManagement;
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities
{
	public interface IGlobalDataObject
	{
		string Id { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
	}
}
