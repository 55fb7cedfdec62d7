using System.Threading.Tasks;

namespace Core
{
    // Event handler delegate for generic parameters
    public delegate Task AsyncEventHandler<T>(object sender, T e);
}
