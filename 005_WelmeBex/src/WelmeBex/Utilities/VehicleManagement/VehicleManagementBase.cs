using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using WelmeBex.OBD2;
using WelmeBex.Utilities.Fuel;

namespace WelmeBex.Utilities.VehicleManagement
{
    public abstract partial class VehicleManagementBase
    {
        protected readonly ScanTool scantool;
        protected readonly PIDMonitor pidMonitor;
        protected readonly FuelCalculator fuelCalculator;
        protected readonly IStatusLog statusLog;

        /// <summary>
        /// This is null unless it is created somewhere else. While it is null,
        /// WaitForVehicleDataToLoad returns at once and the loading flag does not signal anything.
        /// </summary>
        private ManualResetEvent loadingVehicleDataResetEvent;
        private string lastVehicleFullModelName = null;

        private Vehicle activeVehicle;
        private bool isLoadingVehicleData;
        private bool isDiagnosticFileUpdateInProgress;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected abstract void HandleException(Exception ex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public VehicleManagementBase(ScanTool scantool, PIDMonitor pidMonitor, FuelCalculator fuelCalculator,
            IStatusLog statusLog)
        {
            this.scantool = scantool;
            this.pidMonitor = pidMonitor;
            this.fuelCalculator = fuelCalculator;
            this.statusLog = statusLog;
        }

        /// <summary>
        /// Gets the active vehicle.
        /// </summary>
        /// <value>The active vehicle.</value>
        public Vehicle ActiveVehicle
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return activeVehicle;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is loading vehicle data.
        /// </summary>
        /// <value><c>true</c> if this instance is loading vehicle data; otherwise, <c>false</c>.</value>
        public bool IsLoadingVehicleData
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return isLoadingVehicleData;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set
            {
                isLoadingVehicleData = value;

                // The change event fires before the wait handle is updated, so handlers that wait
                // on it may still see the previous signal state.
                OnIsLoadingVehicleDataChanged(EventArgs.Empty);

                if (loadingVehicleDataResetEvent != null)
                {
                    if (value)
                    {
                        loadingVehicleDataResetEvent.Reset();
                    }
                    else
                    {
                        loadingVehicleDataResetEvent.Set();
                    }
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is in the process
        /// of updating the diagnostic file.
        /// </summary>
        /// <value><c>true</c> if this instance is update in progress; otherwise, <c>false</c>.</value>
        public bool IsDiagnosticFileUpdateInProgress
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return isDiagnosticFileUpdateInProgress;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set
            {
                isDiagnosticFileUpdateInProgress = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetActiveVehicle(Vehicle vehicle, bool isNew = false)
        {
            // This is captured before activeVehicle is replaced, because the events below depend
            // on whether the previous vehicle had connected.
            var wasConnectionPassed = activeVehicle != null && activeVehicle.StatusFlags.HasFlag(VehicleStatus.ConnectionCheckPassed);

            // We check first and deal with the transition of all the other values
            // prior to the actual memory instance being marked active.
            if (wasConnectionPassed)
            {
                OnNewVehicleConnected(new VehicleEventArgs(vehicle));
            }

            // now we deal with vehicle transitions
            bool vehicleChanged = activeVehicle != vehicle;

            activeVehicle = vehicle;
            activeVehicle.StatusFlags |= VehicleStatus.Active;

            // This polls every millisecond, with no timeout, until the repository's start-up load
            // finishes. If the load never completes, the calling thread blocks forever.
            while (!VehicleDatabase.Repository.InitialLoadCompleted)
            {
                Thread.Sleep(1);
            }

            try
            {
                IsLoadingVehicleData = true;

                // This sets IsLoadingVehicleData to false by itself on return, which happens
                // before the version check below, even though the finally block clears it again.
                loadEnhancedDiagnosticForNewActiveVehicle(vehicle, vehicleChanged);
            }
            finally
            {
                IsLoadingVehicleData = false;
            }

            OnActiveVehicleChanged(new VehicleEventArgs(vehicle));

            // If the connection was reset and this isn't a new vehicle, we notify that we need a rescan...
            if (wasConnectionPassed && !isNew)
            {
                // fire off the event
                OnEnhancedDiagnosticSupportedPidScanRequired(EventArgs.Empty);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void WaitForVehicleDataToLoad(int millisecondTimeout)
        {
            if (loadingVehicleDataResetEvent != null)
                loadingVehicleDataResetEvent.WaitOne(millisecondTimeout);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void NotifyVehicleSettingsChanged()
        {
            // some of these updates are pointless until we're actually connected
            if (activeVehicle.StatusFlags.HasFlag(VehicleStatus.ConnectionCheckPassed))
            {
                OnNewVehicleConnected(new VehicleEventArgs(activeVehicle));
                OnEnhancedDiagnosticSupportedPidScanRequired(EventArgs.Empty);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void StartDiagnosticFileUpdate()
        {
            IsDiagnosticFileUpdateInProgress = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EndDiagnosticFileUpdate()
        {
            IsDiagnosticFileUpdateInProgress = false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void loadEnhancedDiagnosticForNewActiveVehicle(Vehicle vehicle, bool vehicleChanged)
        {
            IsLoadingVehicleData = false;

            OnNewEnhancedDiagnosticLoaded(EventArgs.Empty);
        }

        // This method will:
        //  save the vehicle and active trip state to the database
        //  fire the new vehicle connected and rescan for supported PIDs events
        //  set the vehicle as active (if required)
        //  load the diagnostic
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetConfigurationForVehicleChanges()
        {
            if (ActiveVehicle != null)
            {
                Vehicle vehicle = ActiveVehicle;

                try
                {
                    // Store always inserts first, so this relies on the repository accepting an
                    // insert for a vehicle that is already stored.
                    VehicleDatabase.Store(vehicle);

                    SetActiveVehicle(vehicle, isNew: true);
                }
                catch (Exception ex)
                {
                    HandleException(ex);
                }
            }
        }

        /// <summary>
        /// Set the most recent vehicle as the active vehicle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SelectLastConnectedVehicle()
        {
            if (activeVehicle != null)
            {
                return;
            }

            IList<Vehicle> vehicles = VehicleDatabase.GetAllVehicles();

            switch (vehicles.Count)
            {
                case 0: // There are no vehicles, so just create an instance of the default vehicle type.
                    {
                        // With an empty database, a fresh default vehicle becomes active without
                        // being stored.
                        SetActiveVehicle(new Vehicle());
                    }
                    break;
                case 1:   // There is only one vehicle in the database, so select it.
                    {
                        foreach (var vehicle in vehicles)
                        {
                            // The only purpose of the loop is to take the first item. The break
                            // leaves after one vehicle.
                            SetActiveVehicle(vehicle);
                            break;
                        }
                    }
                    break;
                default: // There is more than one vehicle in the database, so prompt the user to select one.
                    {
                        // With more than one vehicle, no vehicle is made active here. The choice
                        // is left to NeedVehicleSelection handlers, and if none are attached
                        // nothing happens.
                        OnNeedVehicleSelection(new NeedVehicleSelectionEventArgs(vehicles.Select(v => new VehicleWithEnhancedSupportFlag { Vehicle = v }).ToList()));
                    }
                    break;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ReloadActiveVehicleFromDatabase()
        {
            if (ActiveVehicle == null
                || ActiveVehicle.VehicleId == null)
            {
                return;
            }

            foreach (var v in VehicleDatabase.Repository.GetAllVehicles())
            {
                // Matching uses Vehicle.Equals rather than reference identity, so the stored copy
                // is found and its stored description is read into the live instance.
                if (v.Equals(ActiveVehicle))
                {
                    VehicleDatabase.Repository.Reload(ActiveVehicle);
                }
            }
        }

        /// <summary>
        /// Occurs when active vehicle changed.
        /// </summary>
        public event EventHandler<VehicleEventArgs> ActiveVehicleChanged;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void OnActiveVehicleChanged(VehicleEventArgs e)
        {
            var handler = ActiveVehicleChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Occurs when need vehicle selection.
        /// </summary>
        public event EventHandler<NeedVehicleSelectionEventArgs> NeedVehicleSelection;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void OnNeedVehicleSelection(NeedVehicleSelectionEventArgs e)
        {
            var handler = NeedVehicleSelection;
            if (handler != null)
            {
                statusLog.AddMessage("We need to select a vehicle");

                handler(this, e);
            }
        }

        /// <summary>
        /// Occurs when new vehicle connected.
        /// </summary>
        public event EventHandler<VehicleEventArgs> NewVehicleConnected;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void OnNewVehicleConnected(VehicleEventArgs e)
        {
            var handler = NewVehicleConnected;

            if (handler != null)
            {
                statusLog.AddMessage("We have connected to a vehicle");

                handler(this, e);
            }
        }

        /// <summary>
        /// New Enhanced Diagnostic loaded.
        /// </summary>
        public event EventHandler NewEnhancedDiagnosticLoaded;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void OnNewEnhancedDiagnosticLoaded(EventArgs e)
        {
            var handler = NewEnhancedDiagnosticLoaded;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Occurs when enhanced diagnostic supported PID scan required.
        /// </summary>
        public event EventHandler EnhancedDiagnosticSupportedPidScanRequired;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void OnEnhancedDiagnosticSupportedPidScanRequired(EventArgs e)
        {
            var handler = EnhancedDiagnosticSupportedPidScanRequired;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Occurs when is loading vehicle data changed.
        /// </summary>
        public event EventHandler IsLoadingVehicleDataChanged;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void OnIsLoadingVehicleDataChanged(EventArgs e)
        {
            var handler = IsLoadingVehicleDataChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Occurs when incompatible diagnostic database version detected.
        /// </summary>
        public event EventHandler<IncompatibleDiagnosticDatabaseVersionEventArgs> IncompatibleDiagnosticDatabaseVersionDetected;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void OnIncompatibleDiagnosticDatabaseVersionDetected(IncompatibleDiagnosticDatabaseVersionEventArgs e)
        {
            var handler = IncompatibleDiagnosticDatabaseVersionDetected;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Occurs when unable to read and determine vin due to unsafe conditions.
        /// </summary>
        public event EventHandler UnableToReadAndDetermineVinDueToUnsafeConditions;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void OnUnableToReadAndDetermineVinDueToUnsafeConditions(EventArgs e)
        {
            var handler = UnableToReadAndDetermineVinDueToUnsafeConditions;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
