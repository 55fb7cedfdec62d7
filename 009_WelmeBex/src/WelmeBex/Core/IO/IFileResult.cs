/*
 * Abstractions for a named file whose contents are read through a stream obtained asynchronously.
 * The temporary variant adds asynchronous deletion.
 */
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace WelmeBex.Core.IO
{
    public interface IFileResult
    {
        string FileName { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<Stream> OpenReadAsync();
    }

    public interface ITemporaryFileResult : IFileResult
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task DeleteAsync();
    }
}
