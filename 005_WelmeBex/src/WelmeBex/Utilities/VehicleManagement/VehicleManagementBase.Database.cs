using System;
using System.Collections.Generic;

namespace WelmeBex.Utilities.VehicleManagement
{
    public abstract partial class VehicleManagementBase : IVehicleDatabaseProxy
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setDiagnosticFileUpdateStatus(bool isUpdateInProgress)
        {
            IsDiagnosticFileUpdateInProgress = isUpdateInProgress;
        }

        /// <summary>
        /// Occurs when rows were written to or removed from the vehicle database through this
        /// instance (IVehicleDatabaseProxy).
        /// </summary>
        public event EventHandler VehicleDatabaseChanged;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void OnVehicleDatabaseChanged(EventArgs e)
        {
            var handler = VehicleDatabaseChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void OnVehicleDatabaseInsert<T>(T item)
        {
            OnVehicleDatabaseChanged(EventArgs.Empty);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void OnVehicleDatabaseInsertAll<T>(IEnumerable<T> items)
        {
            OnVehicleDatabaseChanged(EventArgs.Empty);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void OnVehicleDatabaseDelete<T>()
        {
            OnVehicleDatabaseChanged(EventArgs.Empty);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void OnVehicleDatabaseDelete<T>(string vehicleId)
        {
            OnVehicleDatabaseChanged(EventArgs.Empty);
        }
    }
}
