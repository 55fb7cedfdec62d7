/*
 * Records one PID of a vehicle by its numeric type and a string id, as a child record under
 * VehicleChildOneToMany.
 */
using Newtonsoft.Json;
using SQLite;
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities.VehicleManagement;

public class VehiclePid : VehicleChildOneToMany
{
	/// <summary>
	/// Numeric type code held as a plain int; nothing in this class limits its range.
	/// </summary>
	private int pidType;

	private string uniqueId;

	[Preserve(Conditional = true)]
	public int PidType
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return pidType; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			pidType = value;
		}
	}

	[Preserve(Conditional = true)]
	public string UniqueId
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return uniqueId; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			uniqueId = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public VehiclePid()
		: base()
	{
	}
}
