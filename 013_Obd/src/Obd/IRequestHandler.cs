/*
 * Asynchronous handler that takes a RequestSource plus category, message and details strings.
 */
using System.Threading.Tasks;

namespace Obd
{
    public interface IRequestHandler
    {
        Task SendRequest(RequestSource source, string category, string message, string details);
    }
}
