namespace App.Scanning
{
    /// <summary>
    /// A file item built on the stored paths.
    /// </summary>
    public class FileItem : App.Storage.StoragePaths
    {
        /// <summary>
        /// Creates an item for the name of the given contact details.
        /// </summary>
        public FileItem(Contracts.IContactDetails e) : base(e.Name) { }

        /// <summary>
        /// Creates an item for the given path.
        /// </summary>
        internal FileItem(string p) : base(p) { }

        /// <summary>
        /// Starts as false for every new item, whichever constructor runs.
        /// </summary>
        private bool mIsTheFileShiftingRequired = false;
    }
}
