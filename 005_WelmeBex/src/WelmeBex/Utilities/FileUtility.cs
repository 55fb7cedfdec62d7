using System;
using System.IO;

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
    }
}
