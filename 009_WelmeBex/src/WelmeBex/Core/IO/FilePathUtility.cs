/*
 * Deletes a file or directory only when it is present, so asking to remove a missing path does
 * nothing instead of failing.
 */
using System.IO;
using System.Runtime.CompilerServices;

namespace WelmeBex.Core.IO
{
    public static class FilePathUtility
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeleteFileIfExists(string filePath)
        {
            if (File.Exists(filePath))
                File.Delete(filePath);
        }

        /// <summary>
        /// recursive defaults to true, which removes the contents as well. With false,
        /// Directory.Delete throws on a non-empty directory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeleteDirectoryIfExists(string path, bool recursive = true)
        {
            if (Directory.Exists(path))
                Directory.Delete(path, recursive);
        }
    }
}
