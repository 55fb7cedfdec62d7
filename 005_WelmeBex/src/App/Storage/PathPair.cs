namespace App.Storage
{
    /// <summary>
    /// A file path together with its display name.
    /// </summary>
    public struct PathPair
    {
        /// <summary>
        /// Readonly fields, so a default instance of the struct holds null for both.
        /// </summary>
        private readonly string mDisplayName;
        private readonly string mFilePath;

        /// <summary>
        /// Creates a pair of a file path and its display name.
        /// </summary>
        public PathPair(string filepath, string displayName)
        {
            // Note the argument order: file path first, then display name.
            mFilePath = filepath;
            mDisplayName = displayName;
        }

    }
}
