/*
 * Contracts for persisting per-vehicle records and for looking up and naming modules. Each record
 * carries a local integer id and a string id for both itself and its vehicle, and the store's
 * generic methods need a class with a parameterless constructor.
 */
namespace Protocol
{
    public interface IVehicleRecord
    {
        int LocalId
        {
            get; set;
        }

        string Id
        {
            get; set;
        }

        int VehicleLocalId
        {
            get; set;
        }

        string VehicleId
        {
            get; set;
        }
    }
}
namespace Protocol
{
    /// <summary>
    /// One Delete overload takes no filter and the other takes a vehicle id; Update takes a channel
    /// entry rather than a generic record.
    /// </summary>
    public interface IRecordStore
    {
        void Insert<T>(T item) where T : class, IVehicleRecord, new();
        void Insert<T>(System.Collections.Generic.IEnumerable<T> items) where T : class, IVehicleRecord, new();
        System.Collections.Generic.IList<T> Load<T>() where T : class, IVehicleRecord, new();
        void Delete<T>() where T : class, IVehicleRecord, new();
        void Delete<T>(string vehicleId) where T : class, IVehicleRecord, new();
        void Update(ChannelEntry enhancedModule);

        event System.EventHandler<NoticeEventArgs> Updated;
    }
}
namespace Protocol
{
    public interface INamed
    {
        string Title
        {
            get;
        }
    }
}
namespace Protocol
{
    public interface IModuleLookup
    {
        ModuleDefinition FindModule(string code);
    }
}
namespace Protocol
{
    public interface IModuleInfo
    {
        bool IsSupported(Obd.ChatSession session);

        string DisplayName
        {
            get;
        }

        string Code
        {
            get;
        }
    }
}
