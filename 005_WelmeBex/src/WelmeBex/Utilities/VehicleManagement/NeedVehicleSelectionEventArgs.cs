/*
 * Event data listing candidate vehicles, each with an enhanced-support flag, for a selection
 * choice; the list is stored by reference.
 */
using System;
using System.Collections.Generic;

namespace WelmeBex.Utilities.VehicleManagement
{
    public class NeedVehicleSelectionEventArgs : EventArgs
    {
        public NeedVehicleSelectionEventArgs(List<VehicleWithEnhancedSupportFlag> possibleVehicles)
        {
            PossibleVehicles = possibleVehicles;
        }

        public List<VehicleWithEnhancedSupportFlag> PossibleVehicles { get; private set; }
    }
}
