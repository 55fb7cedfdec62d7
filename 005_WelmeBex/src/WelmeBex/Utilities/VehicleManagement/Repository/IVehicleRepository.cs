/*
 * Storage contract for vehicles and their data. It reads, inserts, updates and deletes vehicles,
 * stored data items, enhanced PIDs and modules, and any IVehicleItem type through generic methods.
 * Implementations are disposable and expose a database path and an IsInitialized flag, with
 * Initialize as the setup call. Startup loading has its own methods and completion flag, and one
 * vehicle can be marked active. CreateForImport returns a second repository over another database
 * file, and Export writes to a destination path.
 */
using System;
using System.Collections.Generic;
using WelmeBex.OBD2;
using System.Reflection;

namespace WelmeBex.Utilities.VehicleManagement.Repository
{
    public interface IVehicleRepository : IDisposable
    {
        string DatabasePath { get; }
        string AlternateDatabaseFileName { get; }
        bool IsInitialized { get; }
        IList<Vehicle> GetAllVehicles();
        bool Exists(Vehicle vehicle);
        /// <summary>
        /// Checks existence by an integer id and a string id together.
        /// </summary>
        bool Exists(int vehicleId, string svehicleId);
        Vehicle Load(VehicleIdentifier vehicleId);
        /// <summary>
        /// Returns an array of VINs matching a PID fingerprint string, so zero, one or several
        /// vehicles can match.
        /// </summary>
        string[] FindVinFromPidFingerprint(string pidFingerprint);
        void Delete(Vehicle vehicle);
        void Initialize();
        void Update(Vehicle vehicle);
        void Insert(Vehicle vehicle);
        void Update(VehicleTripMeterState tripMeterState);
        void InsertData(StoredVehicleDataItem storedItem);
        List<StoredVehicleDataItem> ListData(Vehicle vehicle, string category);
        void Delete(StoredVehicleDataItem storedVehicleDataItem);
        StoredVehicleDataItem ReloadData(StoredVehicleDataItem item);
        List<StoredVehicleDataItem> LoadAllData(Vehicle vehicle);

        Vehicle GetActiveVehicle();
        void SetActiveVehicle(Vehicle vehicle);

        IVehicleRepository CreateForImport(string databasePath);
        void Export(string destinationFilePath);
        /// <summary>
        /// Reports whether a stored data item like the given one already exists.
        /// </summary>
        bool DoesSimilarItemExist(StoredVehicleDataItem dataItem);

        IList<VehicleEnhancedPid> GetEnhancedPids(Vehicle vehicle);

        [Obfuscation(Exclude = true)]
        void Insert(IEnumerable<VehicleEnhancedPid> pids);
        IList<VehicleEnhancedModule> GetEnhancedModules(Vehicle vehicle);

        [Obfuscation(Exclude = true)]
        void Insert(IEnumerable<VehicleEnhancedModule> modules);

        [Obfuscation(Exclude = true)]
        void Update(IEnumerable<VehicleEnhancedModule> modules);

        [Obfuscation(Exclude = true)]
        void Delete(IEnumerable<VehicleEnhancedModule> modules);

        [Obfuscation(Exclude = true)]
        void Delete(IEnumerable<VehicleEnhancedPid> pids);

        [Obfuscation(Feature = "DontAnonymize")]
        void Insert<T>(T item, Vehicle vehicle) where T : class, IVehicleItem, new();

        [Obfuscation(Feature = "DontAnonymize")]
        void Insert<T>(IEnumerable<T> items, Vehicle vehicle) where T : class, IVehicleItem, new();

        [Obfuscation(Feature = "DontAnonymize")]
        IList<T> Load<T>(Vehicle vehicle) where T : class, IVehicleItem, new();

        /// <summary>
        /// Deletes the stored items of the type for one vehicle, chosen by its string id.
        /// </summary>
        [Obfuscation(Feature = "DontAnonymize")]
        void Delete<T>(string vehicleId) where T : class, IVehicleItem, new();

        /// <summary>
        /// Deletes every stored row of the type, of all vehicles.
        /// </summary>
        void Delete<T>() where T : class, IVehicleItem, new();
        void Delete<T>(T item) where T : class, IVehicleItem, new();

        /// <summary>
        /// Starts reading the stored vehicles; InitialLoadCompleted tells when they are read and
        /// WaitForStartUpLoad blocks until then.
        /// </summary>
        void InitializeLoading();
        void WaitForStartUpLoad();
        bool InitialLoadCompleted { get; }

        /// <summary>
        /// Lists items of the type for one vehicle, chosen by string id; Load&lt;T&gt; takes the
        /// Vehicle instead.
        /// </summary>
        List<T> Items<T>(string vehicleId) where T : class, IVehicleItem, new();
        /// <summary>
        /// These overloads take no Vehicle, unlike the Insert overloads above.
        /// </summary>
        void Insert<T>(T item) where T : class, IVehicleItem, new();
        void Insert<T>(IEnumerable<T> items) where T : class, IVehicleItem, new();
        void RemoveScannedModulesAndParameters(Vehicle vehicle);
        /// <summary>
        /// Reads the stored description of the vehicle again, dropping unsaved changes.
        /// </summary>
        void Reload(Vehicle vehicle);
    }
}
