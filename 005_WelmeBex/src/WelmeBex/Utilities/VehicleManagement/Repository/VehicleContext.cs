using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WelmeBex.OBD2;
using WelmeBex.OBD2.Enhanced.Toyota;
using SQLite;

namespace WelmeBex.Utilities.VehicleManagement.Repository
{
    /// <summary>
    /// The vehicle database in one SQLite file. The vehicles are read once when loading starts and
    /// kept, so every caller gets the same Vehicle object for the same stored vehicle.
    /// </summary>
    public class VehicleContext : IVehicleRepository
    {
        /// <summary>
        /// The file name of the database in the directory VehicleDatabase is initialized with.
        /// </summary>
        public static readonly string DatabasePath = "Vehicles.db3";

        private readonly string databasePath;
        private SQLiteConnection connection;
        private List<Vehicle> vehicles;

        public VehicleContext()
            : this(Path.GetDirectoryName(VehicleDatabase.DatabasePath), Path.GetFileName(VehicleDatabase.DatabasePath))
        {
        }

        public VehicleContext(string databaseDirectory, string databaseFileName)
        {
            databasePath = Path.Combine(databaseDirectory, databaseFileName);
        }

        string IVehicleRepository.DatabasePath
        {
            get { return databasePath; }
        }

        public string AlternateDatabaseFileName
        {
            get { return VehicleDatabase.LegacyDatabaseFileName; }
        }

        public bool IsInitialized
        {
            get { return vehicles != null; }
        }

        public bool InitialLoadCompleted
        {
            get { return IsInitialized; }
        }

        public void InitializeLoading()
        {
            Initialize();
        }

        public void WaitForStartUpLoad()
        {
        }

        public void Initialize()
        {
            connection = new SQLiteConnection(databasePath);
            connection.CreateTable<Vehicle>();
            connection.CreateTable<ActiveVehicleEntry>();
            connection.CreateTable<StoredVehicleDataItem>();
            connection.CreateTable<VehicleTripMeterState>();
            connection.CreateTable<VehicleHealthState>();
            connection.CreateTable<VehiclePreferences>();
            connection.CreateTable<VehicleEnhancedModule>();
            connection.CreateTable<VehicleEnhancedPid>();
            connection.CreateTable<StoredFuelLog>();
            connection.CreateTable<StoredGraph>();
            connection.CreateTable<StoredReportString>();
            connection.CreateTable<ToyotaPIDResponseDataMap>();
            vehicles = connection.Table<Vehicle>().ToList();
        }

        public IList<Vehicle> GetAllVehicles()
        {
            return vehicles.ToList();
        }

        public bool Exists(Vehicle vehicle)
        {
            return vehicles.Contains(vehicle);
        }

        public bool Exists(int vehicleId, string svehicleId)
        {
            return vehicles.Any(v => v.LocalId == vehicleId || v.Id == svehicleId);
        }

        public Vehicle Load(VehicleIdentifier vehicleId)
        {
            return vehicles.FirstOrDefault(v => v.Year == vehicleId.Year && v.Make == vehicleId.Make
                && v.Model == vehicleId.Model && v.Option == vehicleId.Option);
        }

        public string[] FindVinFromPidFingerprint(string pidFingerprint)
        {
            return vehicles.Where(v => v.PidFingerprint == pidFingerprint).Select(v => v.Vin).ToArray();
        }

        public void Delete(Vehicle vehicle)
        {
            foreach (StoredVehicleDataItem item in LoadAllData(vehicle))
                connection.Delete(item);
            Delete(GetEnhancedModules(vehicle));
            Delete(GetEnhancedPids(vehicle));
            connection.Table<VehicleTripMeterState>().Delete(s => s.VehicleId == vehicle.Id);
            connection.Delete(vehicle);
            vehicles.Remove(vehicle);
        }

        public void Update(Vehicle vehicle)
        {
            vehicle.BeforeSave();
            connection.Update(vehicle);
        }

        /// <summary>
        /// A vehicle already stored is updated instead, so storing it again saves its changes.
        /// </summary>
        public void Insert(Vehicle vehicle)
        {
            if (vehicles.Contains(vehicle))
            {
                Update(vehicle);
                return;
            }

            vehicle.BeforeSave();
            connection.Insert(vehicle);
            vehicles.Add(vehicle);
        }

        public void Reload(Vehicle vehicle)
        {
            vehicle.Description = connection.Find<Vehicle>(vehicle.LocalId).Description;
        }

        public void Update(VehicleTripMeterState tripMeterState)
        {
            connection.InsertOrReplace(tripMeterState);
        }

        public void InsertData(StoredVehicleDataItem storedItem)
        {
            Insert(storedItem);
        }

        public List<StoredVehicleDataItem> ListData(Vehicle vehicle, string category)
        {
            return Items<StoredVehicleDataItem>(vehicle.Id).Where(i => i.Category == category).ToList();
        }

        public void Delete(StoredVehicleDataItem storedVehicleDataItem)
        {
            connection.Delete(storedVehicleDataItem);
        }

        public StoredVehicleDataItem ReloadData(StoredVehicleDataItem item)
        {
            return connection.Find<StoredVehicleDataItem>(item.LocalId);
        }

        public List<StoredVehicleDataItem> LoadAllData(Vehicle vehicle)
        {
            return Items<StoredVehicleDataItem>(vehicle.Id);
        }

        public Vehicle GetActiveVehicle()
        {
            ActiveVehicleEntry entry = connection.Table<ActiveVehicleEntry>().FirstOrDefault();
            return entry == null ? null : vehicles.FirstOrDefault(v => v.Id == entry.VehicleId);
        }

        public void SetActiveVehicle(Vehicle vehicle)
        {
            connection.InsertOrReplace(new ActiveVehicleEntry { LocalId = 1, VehicleLocalId = vehicle.LocalId, VehicleId = vehicle.Id });
        }

        public IVehicleRepository CreateForImport(string databasePath)
        {
            VehicleContext context = new VehicleContext(Path.GetDirectoryName(databasePath), Path.GetFileName(databasePath));
            context.Initialize();
            return context;
        }

        public void Export(string destinationFilePath)
        {
            VehicleRepositoryImporter.Import(this, CreateForImport(destinationFilePath));
        }

        public bool DoesSimilarItemExist(StoredVehicleDataItem dataItem)
        {
            return Items<StoredVehicleDataItem>(dataItem.VehicleId).Any(i => i.Category == dataItem.Category
                && i.Name == dataItem.Name && i.Time == dataItem.Time);
        }

        public IList<VehicleEnhancedPid> GetEnhancedPids(Vehicle vehicle)
        {
            return Items<VehicleEnhancedPid>(vehicle.Id);
        }

        public void Insert(IEnumerable<VehicleEnhancedPid> pids)
        {
            Insert<VehicleEnhancedPid>(pids);
        }

        public IList<VehicleEnhancedModule> GetEnhancedModules(Vehicle vehicle)
        {
            return Items<VehicleEnhancedModule>(vehicle.Id);
        }

        public void Insert(IEnumerable<VehicleEnhancedModule> modules)
        {
            Insert<VehicleEnhancedModule>(modules);
        }

        public void Update(IEnumerable<VehicleEnhancedModule> modules)
        {
            connection.UpdateAll(modules);
        }

        public void Delete(IEnumerable<VehicleEnhancedModule> modules)
        {
            foreach (VehicleEnhancedModule module in modules.ToList())
                connection.Delete(module);
        }

        public void Delete(IEnumerable<VehicleEnhancedPid> pids)
        {
            foreach (VehicleEnhancedPid pid in pids.ToList())
                connection.Delete(pid);
        }

        public void RemoveScannedModulesAndParameters(Vehicle vehicle)
        {
            Delete(GetEnhancedModules(vehicle));
            Delete(GetEnhancedPids(vehicle));
        }

        public void Insert<T>(T item, Vehicle vehicle) where T : class, IVehicleItem, new()
        {
            item.VehicleId = vehicle.Id;
            Insert(item);
        }

        public void Insert<T>(IEnumerable<T> items, Vehicle vehicle) where T : class, IVehicleItem, new()
        {
            foreach (T item in items)
                Insert(item, vehicle);
        }

        public void Insert<T>(T item) where T : class, IVehicleItem, new()
        {
            ((GlobalDataObject)(object)item).SetIdIfNull();
            connection.Insert(item);
        }

        public void Insert<T>(IEnumerable<T> items) where T : class, IVehicleItem, new()
        {
            foreach (T item in items)
                Insert(item);
        }

        public IList<T> Load<T>(Vehicle vehicle) where T : class, IVehicleItem, new()
        {
            return Items<T>(vehicle.Id);
        }

        public List<T> Items<T>(string vehicleId) where T : class, IVehicleItem, new()
        {
            TableMapping mapping = connection.GetMapping<T>();
            return connection.Query<T>("select * from \"" + mapping.TableName + "\" where VehicleId = ?", vehicleId);
        }

        public void Delete<T>(string vehicleId) where T : class, IVehicleItem, new()
        {
            foreach (T item in Items<T>(vehicleId))
                connection.Delete(item);
        }

        public void Delete<T>() where T : class, IVehicleItem, new()
        {
            connection.DeleteAll<T>();
        }

        public void Delete<T>(T item) where T : class, IVehicleItem, new()
        {
            connection.Delete(item);
        }

        public void Dispose()
        {
            if (connection != null)
            {
                connection.Dispose();
                connection = null;
            }
        }
    }
}
