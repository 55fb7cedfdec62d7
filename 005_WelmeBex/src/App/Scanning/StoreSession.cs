using System;

namespace App.Scanning
{
    public partial class StoreSession : VehicleInterface.IVehicleDataAndRequestManager,
        VehicleInterface.IEnhancedModuleHost,
        IDisposable
    {

    }
}
