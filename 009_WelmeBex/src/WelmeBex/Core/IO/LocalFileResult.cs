/*
 * File result backed by a path on disk. The display name is either given or taken from the path,
 * and reading opens the file.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace WelmeBex.Core.IO
{
    public partial class LocalFileResult : IFileResult
    {
        private readonly string fileName;
        private readonly string fullPath;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LocalFileResult(string fileName, string fullPath)
        {
            // Both strings must be non-empty. The name need not match the path's last segment.
            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentException($"'{nameof(fileName)}' cannot be null or empty.", nameof(fileName));

            if (string.IsNullOrEmpty(fullPath))
                throw new ArgumentException($"'{nameof(fullPath)}' cannot be null or empty.", nameof(fullPath));

            this.fileName = fileName;
            this.fullPath = fullPath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LocalFileResult(string fullPath)
        {
            if (string.IsNullOrEmpty(fullPath))
                throw new ArgumentException($"'{nameof(fullPath)}' cannot be null or empty.", nameof(fullPath));

            // Example: a full path ending in "log.txt" gives the name "log.txt". A path that ends
            // in a separator gives an empty name, and this constructor does not check for that.
            fileName = Path.GetFileName(fullPath);
            this.fullPath = fullPath;
        }

        public string FileName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => fileName;
        }

        public string FullPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => fullPath;
        }

        /// <summary>
        /// File.OpenRead runs synchronously, so a missing or locked file throws at the call itself
        /// rather than through the returned task. Each call opens a new stream.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<Stream> OpenReadAsync() => Task.FromResult<Stream>(File.OpenRead(fullPath));
    }
}
