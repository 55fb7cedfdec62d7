/*
 * Body styles for a vehicle; two-word names carry a Description with the spaced display text.
 */
using System.ComponentModel;
using System.Reflection;
using WelmeBex.Resources;

namespace WelmeBex.Utilities.VehicleManagement
{
	[ObfuscationAttribute(ApplyToMembers = false, Exclude = false)]
	public enum VehicleType
	{
		Sedan,
		Truck,
		Minivan,
		Van,

		[Description("Sports Car")]
		SportsCar,

		SUV,
		Motorcycle,

		[Description("Station Wagon")]
		StationWagon
	}
}
