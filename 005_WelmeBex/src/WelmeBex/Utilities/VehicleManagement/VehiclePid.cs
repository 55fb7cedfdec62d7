using Newtonsoft.Json;
using WelmeBex.Environment;
using SQLite;
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities.VehicleManagement;

/// <summary>
/// One-to-many child of a vehicle that records one parameter by type and unique id.
/// </summary>
public class VehiclePid : VehicleChildOneToMany
{
	private int pidType;

	private string uniqueId;

	[Preserve(Conditional = true)]
	public int PidType
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
		}
	}

	[Preserve(Conditional = true)]
	public string UniqueId
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
		}
	}

	/// <summary>
	/// Parameterless constructor required by SQLite-net and JSON.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public VehiclePid()
		: base()
	{
	}
}
