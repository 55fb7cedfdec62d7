/*
 * File result whose contents are held in a byte array in memory. Each read returns a fresh
 * read-only stream over that same array.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace WelmeBex.Core.IO
{
    public partial class MemoryFileResult : IFileResult
    {
        private readonly byte[] fileBytes;
        private readonly string fileName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MemoryFileResult(string fileName, byte[] fileBytes)
        {
            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentException($"'{nameof(fileName)}' cannot be null or empty.", nameof(fileName));

            // Empty arrays are rejected as well as null, so every stream has at least one byte.
            if (fileBytes == null || fileBytes.Length == 0)
                throw new ArgumentException($"'{nameof(fileBytes)}' cannot be null or empty.", nameof(fileBytes));

            this.fileName = fileName;
            // The array reference is stored as given, so later changes the caller makes to it show
            // up in the streams.
            this.fileBytes = fileBytes;
        }

        public string FileName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => fileName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<Stream> OpenReadAsync() => Task.FromResult<Stream>(new MemoryStream(fileBytes, false));
    }
}
