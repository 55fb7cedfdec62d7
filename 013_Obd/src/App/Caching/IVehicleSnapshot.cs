/*
 * Read-only snapshot grouping a ChatSession, Coefficients and root-namespace Requests
 * capabilities.
 */
namespace App.Caching
{
    public interface IVehicleSnapshot
    {
        Obd.ChatSession Monitors { get; }

        Coefficients Status { get; }

        global::Requests.IProtocolCapabilities Readings { get; }
    }
}
