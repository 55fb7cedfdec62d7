/*
 * Describes one module of a vehicle by its address, protocol number and name, as a child record
 * under VehicleChildOneToMany.
 */
using Newtonsoft.Json;
using SQLite;
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities.VehicleManagement;

public class VehicleModule : VehicleChildOneToMany
{
	private int address;

	private int protocol;

	private string name;

	[Preserve(Conditional = true)]
	public int Address
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return address; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			address = value;
		}
	}

	[Preserve(Conditional = true)]
	public int Protocol
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return protocol; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			protocol = value;
		}
	}

	[Preserve(Conditional = true)]
	public string Name
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return name; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			name = value;
		}
	}

	/// <summary>
	/// Takes no parent, unlike the one-to-one children; the parent link is left to the base class.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public VehicleModule()
		: base()
	{
	}
}
