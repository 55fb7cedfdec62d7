/*
 * Keeps per-vehicle preferences, here only whether a repeat VIN prompt has happened, as a
 * one-to-one child of a vehicle.
 */
using Newtonsoft.Json;
using SQLite;
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities.VehicleManagement;

[Preserve(AllMembers = true)]
public class VehiclePreferences : VehicleChildOneToOne
{
	private bool wasRepromptedForVin;

	/// <summary>
	/// JsonIgnore keeps it out of JSON, but without SQLite.Ignore it is still mapped to a table
	/// column.
	/// </summary>
	[JsonIgnore]
	public bool WasRepromptedForVin
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return wasRepromptedForVin; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			wasRepromptedForVin = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public VehiclePreferences(Vehicle parent)
		: base(parent)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public VehiclePreferences()
		: base()
	{
	}
}
