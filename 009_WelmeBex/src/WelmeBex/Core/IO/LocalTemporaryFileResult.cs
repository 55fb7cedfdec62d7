/*
 * Disk-backed file result that can also delete its file, reusing the name-from-path constructor of
 * LocalFileResult.
 */
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace WelmeBex.Core.IO
{
    public partial class LocalTemporaryFileResult : LocalFileResult, ITemporaryFileResult
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LocalTemporaryFileResult(string fullPath) : base(fullPath)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task DeleteAsync()
        {
            DeleteIfExists();
            return Task.CompletedTask;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteIfExists() => FilePathUtility.DeleteFileIfExists(FullPath);
    }
}
