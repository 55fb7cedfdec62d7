namespace App.Naming
{
    /// <summary>
    /// A base path together with a folder name.
    /// </summary>
    public class PathTemplate
    {
        /// <summary>
        /// Both values are stored as given and never changed after construction.
        /// </summary>
        private readonly string mBasePath;
        private readonly string mFolderName;

        /// <summary>
        /// Initializes a new instance of the <see cref="PathTemplate" /> class.
        /// </summary>
        /// <param name="basePath">The base path.</param>
        /// <param name="otherFolderName">The folder name.</param>
        public PathTemplate(string basePath, string otherFolderName)
        {
            // The folder name is kept apart from the base path and is not joined with it here.
            mBasePath = basePath;
            mFolderName = otherFolderName;
        }
    }
}
