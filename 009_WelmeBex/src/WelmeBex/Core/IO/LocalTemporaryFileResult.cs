using System.Runtime.CompilerServices;

namespace WelmeBex.Core.IO
{
    public partial class LocalTemporaryFileResult : LocalFileResult, ITemporaryFileResult
    {
        /// <summary>
        /// Deletes the file at FullPath only when it exists, so repeated calls do not fail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteIfExists() => FilePathUtility.DeleteFileIfExists(FullPath);
    }
}
