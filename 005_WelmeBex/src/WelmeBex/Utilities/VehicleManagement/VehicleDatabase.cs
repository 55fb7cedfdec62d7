using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using WelmeBex.OBD2;
using WelmeBex.OBD2.Enhanced;
using WelmeBex.OBD2.Enhanced.Toyota;
using WelmeBex.Utilities.VehicleManagement.Repository;
using WelmeBex.Utilities.VehicleManagement.V1;

namespace WelmeBex.Utilities.VehicleManagement
{
    /// <summary>
    /// This class manages the saving and retrieving of vehicle information from
    /// persistent storage.  In the current implementation the storage is SQLite, but
    /// using this class hides that decision from the rest of the code.
    /// </summary>
    public static class VehicleDatabase
    {
        /// <summary>
        /// Holds the single repository for the process. It is null until one of the Initialize
        /// overloads runs, and IsInitialized is just a null check on it.
        /// </summary>
        private static IVehicleRepository vehicleRepository;

        /// <summary>
        /// Gets the database path.  This is generated from the initialization parameters,
        /// but the path may only be generated from the call to the Initialize function,
        /// rather than each instance.  If the path is null, check that the Initialize method
        /// has been called.
        /// </summary>
        public static string DatabasePath
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private
 set;
        }

        ///<summary>
        /// Gets the legacy database file name. This value can used by application
        /// layers to check for the presence of a legacy database that needs to be
        /// imported into the new database represented by this class.
        /// </summary>
        public static string LegacyDatabaseFileName
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private
 set;
        }

        /// <summary>
        /// Gets the current repository used to store vehicle data.
        /// </summary>
        /// <value>The repository.</value>
        public static IVehicleRepository Repository
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return vehicleRepository;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set
            {
                vehicleRepository = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="VehicleDatabase"/> is initialized.
        /// </summary>
        /// <value><c>true</c> if initialized; otherwise, <c>false</c>.</value>
        public static bool IsInitialized
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return vehicleRepository != null;
            }
        }

        /// <summary>
        /// Invokes the current _repository to perform its start up loading (if any) and waits
        /// for the repository to have finished initialization.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WaitForInitialization()
        {
            // This goes through Repository without calling CheckInitialized, so calling it before
            // Initialize throws a NullReferenceException rather than the usual
            // InvalidOperationException.
            Repository.WaitForStartUpLoad();
        }

        /// <summary>
        /// Initializes the database so that the stored data is read or created in the 
        /// directory provided.
        /// </summary>
        /// <param name="databaseDirectory">the directory where the database will live</param>
        /// <exception cref="System.ArgumentNullException">when databaseDirectory is null</exception>
        /// <exception cref="System.InvalidOperationException">when this has already been called once</exception>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Initialize(string databaseDirectory)
        {
            // The guard makes initialization one-time. A second call throws instead of replacing
            // the repository that other code may already hold.
            if (IsInitialized)
                throw new InvalidOperationException("Database has already been initialized.");

            // Both paths are built before the repository exists, so DatabasePath and
            // LegacyDatabaseFileName are set even if the later loading step fails.
            DatabasePath = Path.Combine(databaseDirectory, VehicleContext.DatabasePath);
            LegacyDatabaseFileName = Path.Combine(databaseDirectory, VehicleDataService.Database.DatabaseFileName);

            // Repository is assigned before InitializeLoading runs. From this point IsInitialized
            // is already true while the start-up load may still be in progress, and
            // WaitForInitialization is the way to block on it.
            Repository = new VehicleContext();
            Repository.InitializeLoading();
        }

        /// <summary>
        /// Initializes the database so that the repository provided will be used.
        /// </summary>
        /// <param name="repository">An initialized IVehicleRepository.</param>
        /// <exception cref="System.InvalidOperationException">when this has already been called once</exception>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Initialize(IVehicleRepository repository)
        {
            if (IsInitialized)
                throw new InvalidOperationException("Database has already been initialized.");
            
            // The given repository is used as it is. No loading is started here, so the caller
            // must have initialized it already.
            Repository = repository;
        }

        /// <summary>
        /// Marks the given vehicle as active, deactivating any other active vehicle.
        /// </summary>
        /// <param name="vehicle">Vehicle.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetActiveVehicle(Vehicle vehicle)
        {
            if (vehicle == null)
                throw new ArgumentNullException(nameof(vehicle));

            // SingleOrDefault throws if more than one stored vehicle is flagged active. This
            // method keeps that rule by clearing the old vehicle before it flags the new one.
            var oldActive = Repository.GetAllVehicles()
                .SingleOrDefault(v => v.IsActive());

            if (oldActive != null)
            {
                // The old vehicle loses its passed-connection state as well as its active flag, so
                // it will not look connected the next time it is chosen.
                oldActive.StatusFlags &= ~VehicleStatus.ConnectionCheckPassed;
                oldActive.StatusFlags &= ~VehicleStatus.Active;
                storeToDatabase(oldActive, vehicleIsKnownToExist: true);
            }

            if (vehicle != null)
            {
                // The vehicle is inserted first and then updated with the Active flag. A vehicle
                // that has never been stored therefore exists before the flagged update runs.
                storeToDatabase(vehicle);

                vehicle.StatusFlags |= VehicleStatus.Active;
                storeToDatabase(vehicle, vehicleIsKnownToExist: true);
            }
        }

        /// <summary>
        /// Saves the given Vehicle, creating a new stored vehicle, or
        /// overwriting an existing one, as appropriate.
        /// </summary>
        /// <param name="vehicle">Vehicle.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Store(Vehicle vehicle)
        {
            Store(vehicle, overwrite: false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Store(Vehicle vehicle, bool overwrite)
        {
            if (vehicle == null)
                throw new ArgumentNullException(nameof(vehicle));

            // The first write is always an insert. With overwrite set, the vehicle is then made the
            // active one, which clears any other active vehicle first.
            storeToDatabase(vehicle);

            if (overwrite)
            {
                SetActiveVehicle(vehicle);
            }
        }

        /// <summary>
        /// Deletes the given Vehicle from the database.  Occurs quietly if the vehicle is not in the database.
        /// </summary>
        /// <param name="vehicle">Vehicle.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Delete(Vehicle vehicle)
        {
            if (vehicle == null)
                throw new ArgumentNullException(nameof(vehicle));

            CheckInitialized();

            // The vehicle is removed without raising VehicleDeleted. OnVehicleDeleted is never
            // called from the code shown here.
            Repository.Delete(vehicle);
        }

        /// <summary>
        /// Imports a modular database at the path provided. Data is checked for
        /// corruption as its read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ImportDatabase(string fileName)
        {
            if (!File.Exists(fileName))
                throw new FileNotFoundException();

            // The file is opened as its own repository, directory plus file name, and is loaded
            // completely before any rows are copied out of it.
            var importRepository = new VehicleContext(Path.GetDirectoryName(fileName), Path.GetFileName(fileName));
            importRepository.InitializeLoading();

            // Import only adds vehicles whose VehicleId is not already in the current database.
            // Vehicles already present are skipped entirely, along with their trips and reports.
            VehicleRepositoryImporter.Import(importRepository, Repository);
        }

        /// <summary>
        /// Exports a modular database to the path provided.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ExportDatabase(string destinationFilePath)
        {
            // Export runs the same importer in the other direction. If the destination file
            // already holds some of these vehicles, those vehicles are not written again.
            var exportRepository = new VehicleContext(Path.GetDirectoryName(destinationFilePath), Path.GetFileName(destinationFilePath));
            exportRepository.InitializeLoading();

            VehicleRepositoryImporter.Import(Repository, exportRepository);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Update(VehicleTripMeterState tripMeterState)
        {
            CheckInitialized();

            Repository.Update(tripMeterState);
        }

        /// <summary>
        /// Stores the given data to an external file and places a description in the database
        /// </summary>
        /// <param name="vehicle">Vehicle.</param>
        /// <param name="category">Category.</param>
        /// <param name="name">Name.</param>
        /// <param name="stream">Stream. OWNERSHIP LIES WITH CALLER</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void StoreData(Vehicle vehicle, string category, string name, Stream stream)
        {
            StoreData(vehicle, category, name, stream, DateTime.Now);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void StoreData(Vehicle vehicle, string category, string name, Stream stream, DateTime time)
        {
            if (vehicle == null)
                throw new ArgumentNullException("vehicle");
            if (string.IsNullOrWhiteSpace(category))
                throw new ArgumentNullException("category");
            if (string.IsNullOrWhiteSpace(name))
                throw new ArgumentNullException("name");
            if (stream == null)
                throw new ArgumentNullException("stream");
            if (!stream.CanRead)
                throw new ArgumentException();

            // The whole stream is copied into memory, with a byte array sized from stream.Length.
            // The stream therefore has to report its length, and it must be smaller than
            // int.MaxValue bytes because of the cast below.
            var storedItem = new StoredVehicleDataItem
            {
                VehicleId = vehicle.VehicleId,
                Category = category,
                Name = name,
                Time = time,
                Data = new byte[stream.Length]
            };

            // A single Read call is made, starting from the current position and without checking
            // how many bytes came back. The caller should pass a stream positioned at its start.
            stream.Read(storedItem.Data, 0, (int)stream.Length);
            // LoadDetails runs after the bytes are filled in, because it reads from Data.
            storedItem.LoadDetails();

            StoreData(storedItem);

            // Storing a report raises VehicleAdded, not a separate data event, so listeners
            // refresh in the same way as for a new vehicle.
            OnVehicleAdded(new VehicleEventArgs(vehicle));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void StoreData(StoredVehicleDataItem storedItem)
        {
            if (storedItem == null)
                throw new ArgumentNullException("storedItem");

            if (storedItem.Data == null)
                throw new ArgumentException();

            CheckInitialized();

            try
            {
                // Any repository failure is wrapped in an InvalidOperationException, so callers
                // only need to catch one exception type and can find the cause in InnerException.
                Repository.InsertData(storedItem);
            }
            catch (Exception xpt)
            {
                throw new InvalidOperationException("Storing vehicle data failed.", xpt);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void StoreData(StoredVehicleDataItem storedItem, IVehicleRepository toRepository)
        {
            if (storedItem == null)
                throw new ArgumentNullException("storedItem");
            if (toRepository == null)
                throw new ArgumentNullException(nameof(toRepository));

            if (storedItem.Data == null)
                throw new ArgumentException();

            // Even though the insert goes into toRepository, the check still requires the main
            // database to be initialized.
            CheckInitialized();

            try
            {
                toRepository.InsertData(storedItem);
            }
            catch (Exception xpt)
            {
                throw new InvalidOperationException("Storing vehicle data failed.", xpt);
            }
        }

        /// <summary>
        /// Deletes the given stored data item from the internal repository.
        /// </summary>
        /// <param name="storedVehicleDataItem">Stored vehicle data item.</param>
        /// <exception cref="ArgumentNullException">if the argument is null</exception>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Delete(StoredVehicleDataItem storedVehicleDataItem)
        {
            if (storedVehicleDataItem == null)
                throw new ArgumentNullException("storedVehicleDataItem");

            CheckInitialized();

            try
            {
                Repository.Delete(storedVehicleDataItem);
            }
            catch (Exception xpt)
            {
                throw new InvalidOperationException("Deleting vehicle data failed.", xpt);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void storeToDatabase(Vehicle vehicle, bool vehicleIsKnownToExist = false)
        {
            if (vehicle == null)
                throw new ArgumentNullException("vehicle");

            CheckInitialized();

            try
            {
                // An update is used only when the caller knows the row exists. Otherwise an insert
                // is used, which a repository could reject for a vehicle already stored.
                if (vehicleIsKnownToExist)
                {
                    Repository.Update(vehicle);
                }
                else
                {
                    Repository.Insert(vehicle);
                }
            }
            catch (Exception xpt)
            {
                throw new InvalidOperationException("Vehicle Database Storage failed.", xpt);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CheckInitialized()
        {
            if (vehicleRepository == null)
                throw new InvalidOperationException("Database access attempted before initalization performed.");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SaveSupportedEnhancedPids(Vehicle vehicle, IList<EnhancedPID> supportedPids)
        {
            if (vehicle == null)
                throw new ArgumentNullException(nameof(vehicle));

            if (supportedPids == null)
                throw new ArgumentNullException(nameof(supportedPids));

            CheckInitialized();

            // All previously scanned modules and parameters for the vehicle are cleared before the
            // new list is inserted. A failure after this point leaves the vehicle with none
            // stored.
            Repository.RemoveScannedModulesAndParameters(vehicle);

            // The duplicate filter is built from what is still stored after the removal, not from
            // the vehicle's in-memory EnhancedPids, which may hold the rows just removed.
            var existingPidFilter = new DuplicateEnhancedPIDFilter(Repository.GetEnhancedPids(vehicle));
            var allPids = supportedPids
                .Where(p => !existingPidFilter.IsDuplicate(p))
                .Select(p => p.ToVehicleEnhancedPid())
                .ToList();

            foreach (var pid in allPids)
                pid.VehicleId = vehicle.VehicleId;

            Repository.Insert(allPids);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SaveScannedEnhancedModules(Vehicle vehicle, IList<EnhancedModule> modules, bool scannedForPids = true)
        {
            if (vehicle == null)
                throw new ArgumentNullException(nameof(vehicle));

            if (modules == null)
                throw new ArgumentNullException(nameof(modules));

            CheckInitialized();

            // A full scan replaces everything previously scanned, so it is removed before the
            // duplicate filter reads what is stored. When scannedForPids is false, the new modules
            // are added to what is already stored.
            if (scannedForPids)
                Repository.RemoveScannedModulesAndParameters(vehicle);

            var existingModulesFilter = new DuplicateEnhancedModuleFilter(
                VehicleDatabase.Repository.Items<VehicleEnhancedModule>(vehicle.VehicleId));

            var allModules = modules
                .Where(module => !existingModulesFilter.IsDuplicate(module))
                .Select(module => module.ToVehicleEnhancedModule())
                .ToList();

            allModules.ForEach(m =>
            {
                // Commas in the short name are swapped for underscores here, because these modules
                // are inserted directly and not through the virtual machine interface, which
                // handles the other replacements.
                m.ShortNameAfterResponseParsing = m.ShortNameAfterResponseParsing.Replace(',', '_'); // add this extra replacement b/c we're inserting the modules outside of the virtual machine interface (which does the rest of the replacements)
                m.VehicleId = vehicle.VehicleId;
            });

            Repository.Insert(allModules);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveScannedModulesAndParameters(Vehicle vehicle, IList<EnhancedModule> modules)
        {
            // Despite its name, this only adds the non-duplicate modules. It passes false so that
            // nothing is removed.
            SaveScannedEnhancedModules(vehicle, modules, false);
        }

        /// <summary>
        /// Looks for a newer module tests values file (the enhanced definitions of the vehicle's
        /// make) for the vehicle. The program ships no enhanced definition database, so there is
        /// no file to update.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ScanForModuleTestsValuesFileUpdate(string vehicleId, string vin, CarMakeType carMake)
        {
        }

        /// <summary>
        /// Gets every stored vehicle.
        /// </summary>
        public static IList<Vehicle> GetAllVehicles()
        {
            CheckInitialized();

            return Repository.GetAllVehicles();
        }

        /// <summary>
        /// Tells whether a vehicle with the given VIN is stored.
        /// </summary>
        public static bool Exists(string vin)
        {
            return Load(vin) != null;
        }

        /// <summary>
        /// Gets the stored vehicle with the given VIN, or null.
        /// </summary>
        public static Vehicle Load(string vin)
        {
            return GetAllVehicles().FirstOrDefault(v => v.General.VIN == vin);
        }

        /// <summary>
        /// Drops unsaved changes of the vehicle with the given VIN by reading its stored
        /// description again.
        /// </summary>
        public static void Reload(string vin)
        {
            Vehicle vehicle = Load(vin);
            if (vehicle != null)
                Repository.Reload(vehicle);
        }

        /// <summary>
        /// Lists the data items of a category stored for the vehicle.
        /// </summary>
        public static List<StoredVehicleDataItem> ListData(Vehicle vehicle, string category)
        {
            CheckInitialized();

            return Repository.ListData(vehicle, category);
        }

        /// <summary>
        /// Opens the stored bytes of a data item. OWNERSHIP OF THE STREAM LIES WITH CALLER
        /// </summary>
        public static Stream RetrieveData(StoredVehicleDataItem storedVehicleDataItem)
        {
            CheckInitialized();

            return new MemoryStream(Repository.ReloadData(storedVehicleDataItem).Data, false);
        }

        /// <summary>
        /// Occurs when vehicle deleted from database.
        /// </summary>
        public static event EventHandler<VehicleEventArgs> VehicleDeleted;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void OnVehicleDeleted(VehicleEventArgs e)
        {
            var handler = VehicleDeleted;
            if (handler != null)
            {
                handler(null, e);
            }
        }

        /// <summary>
        /// Occurs when vehicle added to database.
        /// </summary>
        public static event EventHandler<VehicleEventArgs> VehicleAdded;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void OnVehicleAdded(VehicleEventArgs e)
        {
            var handler = VehicleAdded;
            if (handler != null)
            {
                handler(null, e);
            }
        }
    }
}
