/*
 * Contract for a page whose active state is set, and whose reactivation is signalled,
 * asynchronously.
 */
using System.Threading.Tasks;

namespace WelmeBex.Interfaces
{
    public interface IPage
    {
        bool IsPageActive { get; }

        Task SetPageActiveAsync(bool isActive);

        Task SetPageReactivatedAsync();
    }
}
