using System;

namespace WelmeBex.Utilities.VehicleManagement
{
    /// <summary>
    /// Names a vehicle by its id (VehicleManagementBase.VehicleDeletedFromDatabase).
    /// </summary>
    public class VehicleIdEventArgs : EventArgs
    {
    }
}
