/*
 * Builds a whole directory tree at construction. Each node holds its folder's path, the names of
 * its files whose extension matches a search pattern, and a child node per subfolder that points
 * back to it as Parent. Only the public constructor starts a tree; the private one makes the nodes
 * below it, and every node shares the same patterns array.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace WelmeBex.Utilities
{
    public class FileListEntry
    {
        private string[] searchPatterns;

        public string Directory { private set; get; }

        public string[] Files { private set; get; }

        public FileListEntry[] Children { private set; get; }

        public FileListEntry Parent { private set; get; }

        public FileListEntry( string baseDirectory, string[] searchPatterns )
        {
            this.Directory = baseDirectory;
            this.searchPatterns = searchPatterns;

            buildTree();
        }

        private FileListEntry( string baseDirectory, string[] searchPatterns, FileListEntry parent )
        {
            this.Directory = baseDirectory;
            this.searchPatterns = searchPatterns;
            this.Parent = parent;

            buildTree();
        }

        private void buildTree()
        {
            var directoryInfo = new DirectoryInfo( this.Directory );

            List<FileInfo> fileInfoList = directoryInfo.EnumerateFiles().ToList();
            var fileNames = new List<string>( fileInfoList.Count );
            foreach (FileInfo fileInfo in fileInfoList)
            {
				if (fileInfo.Name.EndsWith( ".DS_Store", System.StringComparison.OrdinalIgnoreCase )) { continue; } // Ignore the OS file that Mac creates

                foreach (string currentPattern in this.searchPatterns)
                {
                    // Matches the end of the extension, ignoring case: ".xml" takes a.XML, and so
                    // would a pattern "ml". A file matching several patterns is listed once.
                    if (fileInfo.Extension.EndsWith( currentPattern, System.StringComparison.OrdinalIgnoreCase ))
                    {
                        fileNames.Add( fileInfo.Name );
                        break;
                    }
                }
            }
            this.Files = fileNames.ToArray();

            this.Children = directoryInfo.EnumerateDirectories().Select(currentDir => new FileListEntry(currentDir.FullName, searchPatterns, this)).ToArray();
        }
    }
}
