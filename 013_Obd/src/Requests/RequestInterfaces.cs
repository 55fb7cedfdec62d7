/*
 * Request-side contracts for decoding a response into a session scope, describing a vehicle by
 * identifier, label and ECU address, exposing protocol items, and translating text.
 */
namespace Requests
{
    public interface IResponseDecoder
    {
        Obd.SessionScope Decode();
    }
}
namespace Requests
{
    public interface IVehicleDescriptor
    {
        string Identifier
        {
            get;
        }

        string Label
        {
            get;
        }

        Obd.EcuAddress Details
        {
            get;
        }
    }
}
namespace Requests
{
    /// <summary>
    /// GetItems and GetAllItems share one return type, and the contract alone does not say how
    /// their contents differ.
    /// </summary>
    public interface IProtocolCapabilities
    {
        bool HasData
        {
            get;
        }

        System.Collections.Generic.IEnumerable<App.Caching.ModelElement> GetItems();
        System.Collections.Generic.IEnumerable<App.Caching.ModelElement> GetAllItems();
    }
}
namespace Requests
{
    public interface IStringTranslator
    {
        string Translate(string text);
    }
}
