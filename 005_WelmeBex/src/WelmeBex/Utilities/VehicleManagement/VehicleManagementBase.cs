/*
 * Tracks the vehicle the application treats as active and moves that role between stored vehicles,
 * new cars read by the scan tool, and replacements made after a delete, keeping the vehicle
 * database and the enhanced diagnostic manager in step. SelectLastConnectedVehicle picks the
 * vehicle, SetConfigurationForVehicleChanges stores it, and SetActiveVehicle performs the switch.
 * The switch saves the outgoing Toyota parameter states, waits for the repository's first load,
 * reloads enhanced diagnostics, reads health data over ELM and then raises ActiveVehicleChanged.
 * IsLoadingVehicleData brackets the diagnostic reload, and the rescan methods clear and rebuild
 * the supported modules and PIDs. Subclasses supply HandleException, which receives failures from
 * diagnostic setup and from storing the configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using WelmeBex.OBD2;
using WelmeBex.OBD2.Enhanced;
using WelmeBex.OBD2.Enhanced.Toyota;
using WelmeBex.Resources.Language;
using WelmeBex.Utilities.Fuel;

namespace WelmeBex.Utilities.VehicleManagement
{
    public abstract partial class VehicleManagementBase : IVinResolver
    {
        protected readonly ScanTool scantool;
        protected readonly PIDMonitor pidMonitor;
        protected readonly FuelCalculator fuelCalculator;
        protected readonly EnhancedDiagnosticManager enhancedDiagnosticManager;
        protected readonly IStatusLog statusLog;

        /// <summary>
        /// Reset while vehicle data loads and set when loading ends; while this is null, the
        /// IsLoadingVehicleData setter skips it and WaitForVehicleDataToLoad returns at once.
        /// </summary>
        private ManualResetEvent loadingVehicleDataResetEvent;
        private string lastVehicleFullModelName = null;

        /// <summary>
        /// Written directly by SelectLastConnectedVehicle and by the delete handler as well as by
        /// SetActiveVehicle, so code reading it cannot assume SetActiveVehicle ran for the current
        /// value.
        /// </summary>
        private Vehicle activeVehicle;
        private bool isLoadingVehicleData;
        private bool isDiagnosticFileUpdateInProgress;
        /// <summary>
        /// Backing delegate for the VehicleDeletedFromDatabase accessors, invoked only through
        /// OnVehicleDeletedFromDatabase.
        /// </summary>
        private EventHandler<VehicleIdEventArgs> vehicleDeletedFromDatabase;

        /// <summary>
        /// Receives the exceptions caught during diagnostic setup and during
        /// SetConfigurationForVehicleChanges; those calls do not throw further unless the override
        /// rethrows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected abstract void HandleException(Exception ex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public VehicleManagementBase(ScanTool scantool, PIDMonitor pidMonitor, FuelCalculator fuelCalculator,
            EnhancedDiagnosticManager enhancedDiagnosticManager, IStatusLog statusLog)
        {
            this.scantool = scantool;
            this.pidMonitor = pidMonitor;
            this.fuelCalculator = fuelCalculator;
            this.enhancedDiagnosticManager = enhancedDiagnosticManager;
            this.statusLog = statusLog;
        }

        /// <summary>
        /// Gets the active vehicle.
        /// </summary>
        /// <value>The active vehicle.</value>
        public Vehicle ActiveVehicle
        {
            // There is no setter, so the active vehicle changes only through the methods of this
            // class.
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

            // Raises IsLoadingVehicleDataChanged on every assignment, even when the value is
            // unchanged, and only then resets or sets the wait handle, so WaitForVehicleDataToLoad
            // blocks only while a load is under way.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set
            {
                isLoadingVehicleData = value;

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
            // Read from the outgoing vehicle before it is replaced; after
            // SelectLastConnectedVehicle has already stored the new car here with
            // ConnectionCheckPassed set, this is true for that same car.
            var wasConnectionPassed = activeVehicle != null && activeVehicle.StatusFlags.HasFlag(VehicleStatus.ConnectionCheckPassed);

            // We check first and deal with the transition of all the other values
            // prior to the actual memory instance being marked active.
            if (wasConnectionPassed)
            {
                // Raised with the incoming vehicle while ActiveVehicle still returns the outgoing
                // one.
                OnNewVehicleConnected(new VehicleEventArgs(vehicle));
            }

            // now we deal with vehicle transitions
            bool vehicleChanged = activeVehicle != vehicle;
            // The outgoing Toyota vehicle keeps the manager's current parameter states before the
            // manager is reloaded for the incoming vehicle.
            var enhancedToyota = activeVehicle as EnhancedToyotaVehicle;

            if (enhancedToyota != null)
                enhancedToyota.SaveEnhancedDiagnosticParameterStatesToVehicle(enhancedDiagnosticManager.EnhancedParameters.Values);

            // There is no null check, so a null vehicle throws a NullReferenceException at the
            // flag update below.
            activeVehicle = vehicle;
            activeVehicle.StatusFlags |= VehicleStatus.Active;

            // Polls every millisecond until the repository reports its first load done, with no
            // timeout, so this call blocks for as long as that load takes.
            while (!VehicleDatabase.Repository.InitialLoadCompleted)
            {
                Thread.Sleep(1);
            }

            // The finally block clears the loading flag and releases waiters even when the
            // diagnostic reload or the version check throws.
            try
            {
                IsLoadingVehicleData = true;

                loadEnhancedDiagnosticForNewActiveVehicle(vehicle, vehicleChanged);

                StoredVehicleDataItem diagnosticItem;

                // The version check runs only when the scan tool has a VM and the vehicle has a
                // stored diagnostic report.
                if (scantool.VM != null
                    && (diagnosticItem = activeVehicle.GetDiagnosticStoredReport()) != null)
                {
                    bool vehicleNotConnected = !scantool.Connected;
                    bool existingFileIsWrongVersion = diagnosticItem.SchemaMajor != scantool.VM.SchemaMajor
                        || diagnosticItem.SchemaMinor != scantool.VM.SchemaMinor;

                    // Fires only while disconnected and when either schema number differs; a
                    // stored report at 2.1 against a VM at 2.2 raises it offline, but not while
                    // connected.
                    if (vehicleNotConnected && existingFileIsWrongVersion)
                    {
                        OnIncompatibleDiagnosticDatabaseVersionDetected(new IncompatibleDiagnosticDatabaseVersionEventArgs(
                            diagnosticItem.SchemaMajor, diagnosticItem.SchemaMinor,
                            scantool.VM.SchemaMajor, scantool.VM.SchemaMinor));
                    }
                }
            }
            finally
            {
                IsLoadingVehicleData = false;
            }

            // Runs after the loading flag is cleared; None does nothing, ELM rereads health data,
            // and any other method throws, leaving the vehicle active but without an
            // ActiveVehicleChanged event.
            switch (activeVehicle.ConnectionMethod)
            {
                case ConnectionMethodType.None:
                    break;
                case ConnectionMethodType.ELM:
                    ReadVehicleHealthData();
                    break;
                default:
                    throw new Exception("Unsupported connection method!");
            }

            // Recasts the active vehicle so a Toyota vehicle is marked as having had its
            // vehicle-info step performed after the health data read.
            enhancedToyota = activeVehicle as EnhancedToyotaVehicle;
            if (enhancedToyota != null)
            {
                enhancedToyota.SetEnhancedDiagnosticsPerformed(
                    EnhancedDiagnosticModeType.GetVehicleInfo);
            }

            // Listeners are told only after diagnostics and health data are loaded for the new
            // vehicle.
            OnActiveVehicleChanged(new VehicleEventArgs(vehicle));

            // If the connection was reset and this isn't a new vehicle, we notify that we need a rescan...
            if (wasConnectionPassed && !isNew)
            {
                // fire off the event
                OnEnhancedDiagnosticSupportedPidScanRequired(EventArgs.Empty);
                // reload the list of supported PIDs for the new classes/protocol. they may already be loaded if they've connected previously.
                foreach (var toyotaVehicle in VehicleDatabase.Repository.GetAllVehicles().OfType<ToyotaVehicle>())
                {
                    // Only stored Toyota vehicles connected over ELM and having a non-blank id are
                    // refreshed, whether or not they are the active one.
                    if (toyotaVehicle.ConnectionMethod == ConnectionMethodType.ELM
                        && !string.IsNullOrWhiteSpace(toyotaVehicle.VehicleId))
                    {
                        toyotaVehicle.LoadSupportedProtocols();
                        toyotaVehicle.SetSupportedEnhancedDiagnosticsInformation();
                    }
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void WaitForVehicleDataToLoad(int millisecondTimeout)
        {
            // Waits at most millisecondTimeout and ignores whether the wait timed out; with no
            // wait handle it returns at once.
            if (loadingVehicleDataResetEvent != null)
                loadingVehicleDataResetEvent.WaitOne(millisecondTimeout);
        }

        /// <summary>
        /// Needs a non-null active vehicle; nothing is raised until that vehicle has passed the
        /// connection check.
        /// </summary>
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
            setDiagnosticFileUpdateStatus(true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EndDiagnosticFileUpdate()
        {
            setDiagnosticFileUpdateStatus(false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void loadEnhancedDiagnosticForNewActiveVehicle(Vehicle vehicle, bool vehicleChanged)
        {
            // The module and parameter work below needs a model year above zero, which this method
            // only computes for an EnhancedToyotaVehicle with an id.
            var enhancedToyota = vehicle as EnhancedToyotaVehicle;

            // currently, we are only loading Toyota diagnostics, make sure this is a Toyota
            bool diagnosticWasLoaded = false;
            // Stays 0 for any other vehicle, so the whole year-gated block is skipped and only the
            // loading flag and event at the end take effect.
            int vehicleYear = 0;

            if (enhancedToyota != null
                && vehicle != null
                && vehicle.VehicleId != null)
            {
                VehicleDatabase.ScanForModuleTestsValuesFileUpdate(
                    vehicle.VehicleId,
                    vehicle.Vin,
                    vehicle.SupportedCarMakeType);

                // A year that GetModelYear turns into 0 or less also skips diagnostic setup and
                // the year-gated block.
                vehicleYear = CarMakeDatabaseHelper.GetModelYear(vehicle.Year);

                if (vehicleYear > 0)
                {
                    // Setup runs only once the GetVehicleInfo pre-step flag is set; otherwise
                    // diagnosticWasLoaded stays false and a changed vehicle gets no module
                    // refresh.
                    if (enhancedToyota.PreEnhancedDiagnosticsPerformed.IsFlagSet(EnhancedDiagnosticModeType.GetVehicleInfo))
                    {
                        try
                        {
                            diagnosticWasLoaded = ToyotaCarMake.SetupDiagnostics(enhancedDiagnosticManager, vehicleChanged, vehicle.Vin, vehicleYear, null);
                        }
                        catch (Exception ex)
                        {
                            // A setup failure goes to HandleException and leaves
                            // diagnosticWasLoaded false, so the module refresh then runs only for
                            // an unchanged vehicle.
                            HandleException(ex);
                        }
                    }
                }
            }

            if (vehicleYear > 0)
            {
                // Refreshes when setup loaded data or the vehicle did not change;
                // ScanForSupportedEnhancedPidsCore passes false, so a rescan always refreshes from
                // the manager's current module data.
                if (diagnosticWasLoaded
                    || !vehicleChanged)
                {
                    foreach (EnhancedModuleShort module in enhancedDiagnosticManager.ModuleData.AllModuleVersions)
                    {
                        List<EnhancedModuleShort> enhancedModules;

                        // Creates the list for a DataIdentifier the first time that identifier is
                        // seen.
                        if (!vehicle.EnhancedModules.TryGetValue(module.DataIdentifier, out enhancedModules))
                        {
                            enhancedModules = new List<EnhancedModuleShort>();
                            vehicle.EnhancedModules[module.DataIdentifier] = enhancedModules;
                        }

                        // Replaces the entry unless one with this identifier already spans the
                        // module's year range: a stored 2003–2012 entry covers a 2005–2010 module
                        // and is kept, while a stored 2005–2010 entry against a 2003–2012 module
                        // is swapped out.
                        if (enhancedModules.All(m => m.DataIdentifier != module.DataIdentifier
                            || m.MinYear > module.MinYear
                            || m.MaxYear < module.MaxYear))
                        {
                            // refresh the most simplified versions of the module data to return for short names
                            // if we don't already have a record, or we have an older one
                            enhancedModules.RemoveAll(m => m.DataIdentifier == module.DataIdentifier);
                            enhancedModules.Add(new EnhancedModuleShort(module));
                            // remove any duplicates
                            enhancedModules = enhancedModules.GroupBy(m => new Tuple<string, string>(m.DataIdentifier, m.ShortName)).Select(g => g.First()).ToList();
                        }
                    }
                }

                // the available parameter metadata is independent of the year of the vehicle once we have loaded diagnostics
                if (vehicle.EnhancedModules != null)
                {
                    // store parameter metadata - we need this to decode the supported parameter responses, so we better have it stored
                    foreach (EnhancedModuleShort m in vehicle.EnhancedModules.Values.SelectMany(e => e))
                    {
                        // Every manager parameter is saved under every module's identifier, so 3
                        // modules and 40 parameters give 120 saves.
                        foreach (EnhancedParameterShort p in enhancedDiagnosticManager.EnhancedParameters.Values)
                        {
                            if (enhancedToyota != null)
                                enhancedToyota.SaveEnhancedDiagnosticParameterToVehicle(m.DataIdentifier, p);
                        }
                    }
                }
            }

            // Clears the flag here as well, so inside SetActiveVehicle waiters are released before
            // the schema check and health data read, not only in the finally block.
            IsLoadingVehicleData = false;

            // Raised on every call, including when no diagnostics were loaded.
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
            // Without an active vehicle nothing is saved or activated.
            if (ActiveVehicle != null)
            {
                Vehicle vehicle = ActiveVehicle;

                // The trip state is saved under the vehicle's id before the vehicle itself, and
                // stays saved if the later steps fail.
                if (fuelCalculator.TrackingState != null)
                    fuelCalculator.TrackingState.Save(vehicle.VehicleId);

                try
                {
                    // VehicleDatabase.Store without overwrite inserts the vehicle; the
                    // repository's SetActiveVehicle then records it separately.
                    VehicleDatabase.Store(vehicle);
                    // Kept as the last connected vehicle, which SelectLastConnectedVehicle
                    // chooses again at the next start.
                    VehicleDatabase.Repository.SetActiveVehicle(vehicle);

                    // isNew true keeps SetActiveVehicle from raising the supported-PID rescan
                    // event and from reloading the Toyota protocols at its end.
                    SetActiveVehicle(vehicle, isNew: true);
                }
                catch (Exception ex)
                {
                    // A failure while storing or activating is passed to HandleException and not
                    // rethrown.
                    HandleException(ex);
                }
            }
        }

        /// <summary>
        /// Set the most recent vehicle as the active vehicle: while connected, the car whose VIN
        /// the scan tool read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SelectLastConnectedVehicle()
        {
            // A VIN is used only while connected; otherwise it is null and only the last two
            // branches can act.
            string vin = scantool.Connected ? scantool.VehicleIdentification?.VIN : null;
            // Taken when the VIN read differs from the active vehicle's, or when there is no
            // active vehicle.
            if (!string.IsNullOrEmpty(vin) && activeVehicle?.General.VIN != vin)
            {
                // The car read, stored or new, passed the connection check; the configuration
                // stores it and makes it active.
                Vehicle car = VehicleDatabase.Load(vin);
                if (car == null)
                {
                    // A new car is known by the make and year its VIN tells, as the vehicle
                    // editor fills them.
                    VINProperties properties = VINDecoder.Decode(vin);
                    car = new Vehicle();
                    car.General.Make = properties.Manufacturer;
                    car.General.Year = properties.Year;
                }
                // Both a loaded and a newly built car get the VIN read, the current scan time and
                // the connection-check flag.
                car.General.VIN = vin;
                car.LastScanTime = DateTime.Now;
                car.StatusFlags |= VehicleStatus.ConnectionCheckPassed;
                // Assigned directly rather than through SetActiveVehicle, so the following switch
                // sees this car as the outgoing vehicle: it raises NewVehicleConnected and treats
                // the vehicle as unchanged.
                activeVehicle = car;
                SetConfigurationForVehicleChanges();
                return;
            }

            // The same VIN as the active vehicle only refreshes and stores its scan time.
            if (!string.IsNullOrEmpty(vin))
            {
                // The active car, read again: the time it was read is stored with it.
                activeVehicle.LastScanTime = DateTime.Now;
                VehicleDatabase.Store(activeVehicle);
                return;
            }

            // Not connected but with an active vehicle, the current choice is kept.
            if (activeVehicle != null)
            {
                return;
            }

            // Reached only with no VIN read and no active vehicle.
            IList<Vehicle> vehicles = VehicleDatabase.GetAllVehicles();

            switch (vehicles.Count)
            {
                case 0: // There are no vehicles, so just create an instance of the default vehicle type.
                    {
                        // The new default vehicle becomes active without being stored.
                        SetActiveVehicle(new Vehicle());
                    }
                    break;
                case 1:   // There is only one vehicle in the database, so select it.
                    {
                        // The loop with break just takes the single element.
                        foreach (var vehicle in vehicles)
                        {
                            SetActiveVehicle(vehicle);
                            break;
                        }
                    }
                    break;
                default: // There is more than one vehicle in the database, so prompt the user to select one.
                    {
                        // The last connected vehicle is chosen again. Without one, no vehicle is
                        // made active here: the choice is left to NeedVehicleSelection handlers,
                        // and if none are attached nothing happens.
                        Vehicle lastConnected = VehicleDatabase.Repository.GetActiveVehicle();
                        // GetActiveVehicle returns the vehicle the repository last recorded
                        // through SetActiveVehicle, as SetConfigurationForVehicleChanges does.
                        if (lastConnected != null)
                            SetActiveVehicle(lastConnected);
                        else
                            OnNeedVehicleSelection(new NeedVehicleSelectionEventArgs(vehicles.Select(v => new VehicleWithEnhancedSupportFlag { Vehicle = v }).ToList()));
                    }
                    break;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ReloadActiveVehicleFromDatabase()
        {
            // A vehicle without an id has never been stored, so there is nothing to reload.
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
                    // The reload runs once for each stored vehicle that compares equal, so two
                    // equal entries reload the live instance twice.
                    VehicleDatabase.Repository.Reload(ActiveVehicle);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RescanForSupportedEnhancedPidsCore(Action<SupportedPidsProgress> progressReporter, CancellationToken cancellationToken = new CancellationToken())
        {
            const string clearSupportedPidsText = "Clearing previously supported PIDs...";

            // The PID monitor is paused here and not resumed by this method.
            pidMonitor.Pause();

            statusLog.AddMessage(clearSupportedPidsText);
            progressReporter(new SupportedPidsProgress { StatusText = clearSupportedPidsText, ProgressBarPercentage = 0 });

            // Stored scanned modules and parameters are cleared only when the repository
            // implements IConvertedVehicleDatabase; the in-memory modules and supported parameters
            // are always cleared, and an active vehicle is required.
            var convertedRepo = VehicleDatabase.Repository as IConvertedVehicleDatabase;
            convertedRepo?.ClearScannedModulesAndParameters(ActiveVehicle);
            ActiveVehicle.EnhancedModules.Clear();
            var supportedPids = enhancedDiagnosticManager.SupportedParameters;

            supportedPids.Clear();

            // In test mode the method stops after clearing, leaving the supported lists empty.
            if (scantool.VM.InATestMode)
                return;

            // The scan tool scan runs before the diagnostics reload and the PID scan in
            // ScanForSupportedEnhancedPidsCore.
            scantool.ScanForEnhancedDiagnosticSupportedPids(progressReporter, cancellationToken: cancellationToken);
            ScanForSupportedEnhancedPidsCore(progressReporter, cancellationToken);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void ScanForSupportedEnhancedPidsCore(Action<SupportedPidsProgress> progressReporter, CancellationToken cancellationToken = new CancellationToken())
        {
            const string scanningVehicleModulesText = "Scanning Vehicle Modules...";
            statusLog.AddMessage(scanningVehicleModulesText);
            progressReporter(new SupportedPidsProgress
            {
                StatusText = scanningVehicleModulesText,
                ProgressBarPercentage = SupportedPidsProgress.PercentCompleted.ScanningForSupportedModules
            });
            // Passing false makes the module refresh run whenever the vehicle has a model year,
            // even if setup loads nothing.
            loadEnhancedDiagnosticForNewActiveVehicle(ActiveVehicle, false);

            // The PID scan itself runs only on an enhanced protocol.
            scanForSupportedPidsOnConnectedToEnhancedNetwork();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReadVehicleHealthData()
        {
            // Without an active vehicle no scan is made.
            if (activeVehicle == null)
                return;

            // The scan must come first, since the vehicle is then initialized from the diagnostic
            // data it gathered before enhanced support is updated.
            scantool.ScanForVehicleHealthInformation();

            activeVehicle.InitializeFromDiagnosticData();
            scantool.UpdateVehicleEnhancedDiagnosticSupport();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void scanForSupportedPidsOnConnectedToEnhancedNetwork()
        {
            // Only enhanced CAN or ISO protocols are scanned; on any other protocol neither
            // progress nor a scan is reported.
            if (scantool.VM.ProtocolIsEnhancedCAN || scantool.VM.ProtocolIsEnhancedISO)
            {
                const string scanningForSupportedPidsText = "Scanning For Supported PIDs...";
                statusLog.AddMessage(scanningForSupportedPidsText);
                var progress = new SupportedPidsProgress
                {
                    StatusText = scanningForSupportedPidsText,
                    ProgressBarPercentage = SupportedPidsProgress.PercentCompleted.VehicleModulesScanned
                };

                // Progress for this step goes out through the scan tool rather than through a
                // reporter delegate.
                scantool.RaiseSupportedPidsScanProgress(progress);
                scantool.ScanForSupportedPids();
            }
        }

        /// <summary>
        /// Occurs when active vehicle changed.
        /// </summary>
        public event EventHandler<VehicleEventArgs> ActiveVehicleChanged;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void OnActiveVehicleChanged(VehicleEventArgs e)
        {
            // The handler is copied first so an unsubscribe between the null check and the call
            // cannot leave a null delegate; the other raisers follow the same pattern.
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
                // The message is logged only when a handler is attached, so with none the
                // selection step leaves no vehicle and no log entry.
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
                // As with vehicle selection, the connection message is logged only when someone is
                // listening.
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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void scantool_ConnectionChanged(object sender, ConnectionStateEventArgs e)
        {
            // A connection on a non-enhanced protocol resets the active vehicle's enhanced session
            // and coverage to their defaults; enhanced connections leave them as they are.
            if (!e.EnhancedProtocol)
            {
                if (activeVehicle != null)
                {
                    activeVehicle.SupportedEnhancedDiagnosticsSession = default(EnhancedDiagnosticsSession);
                    activeVehicle.EnhancedDiagnosticsSupport = default(EnhancedDiagnosticsCoverage);
                }
            }
        }

        /// <summary>
        /// Protects the active vehicle from corrupt/swapped state values when
        /// a database delete operation occurs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void VehicleDatabase_VehicleDeleted(object sender, VehicleEventArgs e)
        {
            // Only a delete of the active vehicle itself triggers the replacement.
            if (e.Vehicle == ActiveVehicle)
            {
                // The id is kept so the replacement still refers to the same stored vehicle data.
                var newVehicleId = ActiveVehicle.VehicleId;
                // CANSlow, CANFast and CANBoth get a VehicleOBDII; every other protocol gets an
                // EnhancedToyotaVehicle.
                switch (scantool.ProtocolType)
                {
                    case ProtocolType.CANSlow:
                    case ProtocolType.CANFast:
                    case ProtocolType.CANBoth:
                        activeVehicle = new VehicleOBDII();
                        break;
                    default:
                        activeVehicle = new EnhancedToyotaVehicle();
                        break;
                }
                activeVehicle.ConnectionMethod = scantool.ConnectionMethod;
                activeVehicle.VehicleId = newVehicleId;
                // The VIN is set to the id, not to a VIN read from the car.
                activeVehicle.Vin = newVehicleId;
                // Assignment replaces all flags with Active alone, so ConnectionCheckPassed is
                // cleared.
                ActiveVehicle.StatusFlags = VehicleStatus.Active;

                // Listeners are told of a new connection and asked for a supported-PID rescan for
                // the replacement.
                OnNewVehicleConnected(new VehicleEventArgs(ActiveVehicle));
                OnEnhancedDiagnosticSupportedPidScanRequired(EventArgs.Empty);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Reflection.Obfuscation(Feature = "DontAnonymize")]
        void IVehicleDatabaseProxy.Insert<T>(T item)
        {
            // The item is inserted before the insert notification, so listeners find it already
            // stored.
            VehicleDatabase.Repository.Insert(item);
            OnVehicleDatabaseInsert(item);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Reflection.Obfuscation(Feature = "DontAnonymize")]
        void IVehicleDatabaseProxy.Insert<T>(IEnumerable<T> items)
        {
            // Items are inserted one at a time and the whole sequence is then passed on, so a lazy
            // sequence is enumerated a second time.
            foreach (var item in items)
                VehicleDatabase.Repository.Insert(item);

            OnVehicleDatabaseInsertAll(items);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Reflection.Obfuscation(Feature = "DontAnonymize")]
        void IVehicleDatabaseProxy.Delete<T>()
        {
            // Deletes every stored item of type T, then notifies without an id.
            VehicleDatabase.Repository.Delete<T>();
            OnVehicleDatabaseDelete<T>();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Reflection.Obfuscation(Feature = "DontAnonymize")]
        void IVehicleDatabaseProxy.Delete<T>(string vehicleId)
        {
            // Each item of type T for the vehicle id is deleted individually before the
            // notification carries the id.
            foreach (var item in VehicleDatabase.Repository.Items<T>(vehicleId))
                VehicleDatabase.Repository.Delete(item);

            OnVehicleDatabaseDelete<T>(vehicleId);
        }

        /// <summary>
        /// Occurs when vehicle deleted from database.
        /// </summary>
        public event EventHandler<VehicleIdEventArgs> VehicleDeletedFromDatabase
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                // The accessors only combine and remove handlers on the private delegate.
                vehicleDeletedFromDatabase += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                vehicleDeletedFromDatabase -= value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnVehicleDeletedFromDatabase(VehicleIdEventArgs e)
        {
            var handler = vehicleDeletedFromDatabase;
            // The copied delegate is invoked only when at least one handler is attached.
            handler?.Invoke(this, e);
        }
    }
}
