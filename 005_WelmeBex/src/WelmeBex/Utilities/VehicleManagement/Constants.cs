/*
 * Holds static read-only vehicle defaults for fuel cost per unit and fuel tank capacity.
 */
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities.VehicleManagement;

public static class Constants
{
	public static readonly double DefaultFuelCostPerUnit;

	internal static readonly double DefaultFuelTankCapacity;

	[MethodImpl(MethodImplOptions.NoInlining)]
	static Constants()
	{

	}
}
