using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace WelmeBex.Utilities
{
    public static class FileUtility
    {
        /// <summary>
        /// Does nothing when the directory already exists. It throws if the directory still does
        /// not exist after creation.
        /// </summary>
        public static void CreateDirectory( string directory )
        {
            if (Directory.Exists( directory ) == false)
            {
                var dirInfo = Directory.CreateDirectory( directory );
                if (dirInfo.Exists == false)
                {
                    throw new Exception( "Unable to create directory: " + directory );
                }
            }
        }

        /// <summary>
        /// The name without the characters a file name cannot hold, e.g. "a/b:c" gives "abc".
        /// </summary>
        public static string RemoveInvalidFileCharacters( string name )
        {
            return string.Concat( name.Split( Path.GetInvalidFileNameChars() ) );
        }

        /// <summary>
        /// The absolute form of a path, with environment variables such as %APPDATA% expanded and
        /// a relative path taken from the current directory.
        /// </summary>
        public static string ResolvePath( string path )
        {
            return Path.GetFullPath( Environment.ExpandEnvironmentVariables( path ) );
        }

        /// <summary>
        /// Lets every member of Users read and write in the folder and everything it will hold.
        /// Windows access lists only; elsewhere the file system's own modes stay as they are.
        /// </summary>
        public static void SetFolderPermissions( DirectoryInfo directory )
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return;
            DirectorySecurity security = directory.GetAccessControl();
            security.AddAccessRule( new FileSystemAccessRule( new SecurityIdentifier( WellKnownSidType.BuiltinUsersSid, null ),
                FileSystemRights.Modify, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                PropagationFlags.None, AccessControlType.Allow ) );
            directory.SetAccessControl( security );
        }
    }
}
