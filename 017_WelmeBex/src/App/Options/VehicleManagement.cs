using System;
using System.Windows.Forms;
using WelmeBex.Interfaces;
using WelmeBex.Interfaces.OBD2;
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
			: base(scanTool, pidMonitor, fuelCalculator, new WelmeBex.OBD2.Enhanced.EnhancedDiagnosticManager(), statusLog)
		{
		}

		/// <summary>
		/// Shows the vehicle manager; the vehicle chosen there becomes the active one.
		/// </summary>
		internal void ShowManager(IWin32Window owner, IContext context)
		{
			using (WelmeBex.PopupDialogForm dialog = new WelmeBex.PopupDialogForm(WelmeBex.DialogButtons.OKCancel))
			{
				VehicleManager manager = new VehicleManager();
				manager.Initialize(context.StatusDisplay, context.MyDocumentsPath, context.ScanTool.VehicleIdentification?.VIN, ActiveVehicle, context.ScanTool.UnitSystem);
				dialog.SetUserControl(manager);
				if (dialog.ShowDialog(owner) == DialogResult.OK && manager.ActiveVehicle != null)
					SetActiveVehicle(manager.ActiveVehicle);
			}
		}

		protected override void HandleException(Exception ex)
		{
			statusLog.LogError(ex);
		}
	}
}
