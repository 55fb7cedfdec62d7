namespace App.Storage
{
    /// <summary>
    /// Storage path names read from the resources.
    /// </summary>
    public static class StoragePaths
    {

        /// <summary>
        /// The root path.
        /// </summary>
        public static readonly string RootPath;

        /// <summary>             
        /// The backup path.
        /// </summary>
        public static readonly string BackupPath;

        /// <summary>
        /// Runs once, before the first use of either path, so both values stay fixed for the life
        /// of the process.
        /// </summary>
        static StoragePaths()
        {
            // The casts assume each resource read yields a string.
            RootPath = (string)App.Resources.ResourceUnpacker.ReadTextAt4222Len34();
            BackupPath = (string)App.Resources.ResourceUnpacker.ReadTextAt3478Len10();
        }
    }
}
