using System;
using WelmeBex.OBD2;
using WelmeBex.Utilities;
using WelmeBex.Utilities.Fuel;
using WelmeBex.Utilities.VehicleManagement;

namespace App.Options
{
	/// <summary>
	/// The vehicle management the host hands to the pages: the active vehicle and its data, with
	/// errors reported to the status log.
	/// </summary>
	internal class VehicleManagement : VehicleManagementBase
	{
		internal VehicleManagement(ScanTool scanTool, PIDMonitor pidMonitor, FuelCalculator fuelCalculator, IStatusLog statusLog)
			: base(scanTool, pidMonitor, fuelCalculator, new EnhancedDiagnosticManager(), statusLog)
		{
		}

		protected override void HandleException(Exception ex)
		{
			statusLog.LogError(ex);
		}
	}
}
