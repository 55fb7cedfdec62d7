/*
 * Wraps a file path in a FileInfo and exposes its full path, its file name and its name without
 * extension, and ToString returns that extension-less name so a control listing these objects
 * shows the bare name.
 */
using System.IO;

namespace App.Options
{
    public class FileEntry
    {
        public FileEntry(string path)
        {
            // The FileInfo is built from the path string alone, and the file does not have to
            // exist for the name properties to work.
            this.file = new FileInfo(path);
        }

        public string FullName
        {
            get
            {
                return this.file.FullName;
            }
        }

        public string Name
        {
            get
            {
                return this.file.Name;
            }
        }

        public string NameWithoutExtension
        {
            get
            {
                return Path.GetFileNameWithoutExtension(this.file.Name);
            }
        }

        public override string ToString()
        {
            return NameWithoutExtension;
        }

        private FileInfo file;
    }
}
