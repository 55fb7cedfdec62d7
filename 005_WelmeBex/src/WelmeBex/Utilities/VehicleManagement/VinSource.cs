/*
 * Where a vehicle's VIN came from: OBD, typed or scanned.
 */
using System.Reflection;

namespace WelmeBex.Utilities.VehicleManagement
{
	[ObfuscationAttribute(Exclude = false)]
	public enum VinSource
	{
		OBD,
		UserEntered,
		UserScanned
	}
}
