using System.IO;
using System.Threading.Tasks;

namespace Files
{
    /// <summary>Defines a readable platform resource.</summary>
    public interface IContentSource
    {
        /// <summary>The name of the underlying resource.</summary>
        string Name { get; }

        /// <summary>Opens the underlying resource for reading, returning a stream.</summary>
        Task<Stream> OpenReadAsync();
    }

    /// <summary>Defines a readable platform resource that can be saved.</summary>
    public interface IWritableContentSource : IContentSource
    {
        /// <summary>Saves the underlying resource.</summary>
        Task SaveAsync();
    }
}
