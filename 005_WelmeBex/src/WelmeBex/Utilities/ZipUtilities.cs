/*
 * Packs every file under a folder into a ZIP archive, with an optional password, and reads or
 * extracts single entries. ZipFiles opens the output and passes the folder listing to
 * AddToZipFile, which writes that folder's files and then recurses into its child folders.
 * ExtractFile uses ReadContents to load an entry into memory before writing it out.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace WelmeBex.Utilities
{
    public static class ZipUtilities
    {
        public static void ZipFiles(string inputFolderPath, string outputPathAndFile)
        {
            // Passing null leaves the archive without a password.
            ZipFiles(inputFolderPath, outputPathAndFile, null);
        }

        public static void ZipFiles(string inputFolderPath, string outputPathAndFile, string password)
        {
            // how much to compress, from 0-9
            int compressionLevel = 6;

            var fileList = new FileListEntry(inputFolderPath, new[] { "*.*" });
            using (var zipStream = new ZipOutputStream(File.Create(outputPathAndFile)))
            {
                // Null and empty both mean no password is set.
                if (!string.IsNullOrEmpty(password)) zipStream.Password = password;
                zipStream.SetLevel(compressionLevel);
                AddToZipFile(fileList, zipStream, fileList.Directory);
                // Finish completes the archive by writing its central directory before the stream
                // closes.
                zipStream.Finish();
                zipStream.Close();
            }
        }

        private static void AddToZipFile(FileListEntry fileListEntry, ZipOutputStream zipStream, string rootDirectory)
        {
            foreach (var file in fileListEntry.Files)
            {
                // Entry names are made relative to the root, e.g. root C:\data and file
                // C:\data\logs\a.txt give logs\a.txt.
                var zipPath = file.Replace(rootDirectory, string.Empty).TrimStart(Path.DirectorySeparatorChar);
                var entry = new ZipEntry(zipPath);
                zipStream.PutNextEntry(entry);

                var fileStream = File.OpenRead(file);
                using (fileStream)
                {
                    // The whole file is held in one buffer sized by its length.
                    var buffer = new byte[fileStream.Length];
                    fileStream.Read(buffer, 0, buffer.Length);
                    zipStream.Write(buffer, 0, buffer.Length);
                }
            }
            foreach (var folder in fileListEntry.Children)
            {
                // The trailing slash marks a directory entry, e.g. C:\data\logs becomes logs/, and
                // it is written before that folder's contents.
                var zipPath = folder.Directory.Replace(rootDirectory, string.Empty) + "/";
                zipPath = zipPath.TrimStart(Path.DirectorySeparatorChar);
                var zipEntry = new ZipEntry(zipPath);
                zipStream.PutNextEntry(zipEntry);

                AddToZipFile(folder, zipStream, rootDirectory);
            }
        }

        public static byte[] ReadContents(ZipFile zipFile, ZipEntry zipEntry)
        {
            if (zipFile == null) throw new ArgumentNullException("zipFile");
            if (zipEntry == null) throw new ArgumentNullException("zipEntry");
            using (var inputStream = zipFile.GetInputStream(zipEntry))
            {
                // The buffer is sized from the entry's uncompressed Size.
                var buffer = new byte[zipEntry.Size];
                int offset = 0, read;
                while (offset < buffer.Length && (read = inputStream.Read(buffer, offset, buffer.Length - offset)) > 0)
                    offset += read;
                return buffer;
            }
        }

        public static void ExtractFile(ZipFile zipFile, ZipEntry zipEntry, string outputFileName)
        {
            // Directory entries are rejected with an ArgumentException.
            if (!zipEntry.IsFile)
                throw new ArgumentException("zipEntry");
            // If the output file already exists, nothing is written and no error is raised.
            if (!File.Exists(outputFileName))
            {
                using (var targetFileStream = new FileStream(outputFileName, FileMode.CreateNew))
                {
                    var buffer = ReadContents(zipFile, zipEntry);
                    targetFileStream.Write(buffer, 0, buffer.Length);
                }
            }
        }
    }
}
