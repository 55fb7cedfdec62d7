using System;

namespace WelmeBex.Utilities.VehicleManagement
{
	/// <summary>
	/// State flags stored with a vehicle; at most one stored vehicle carries Active.
	/// </summary>
	[Flags]
	public enum VehicleStatus
	{
		None = 0,
		Active = 1,
		ConnectionCheckPassed = 2
	}
}
