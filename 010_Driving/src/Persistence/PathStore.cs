/*
 * Repository factory that keeps the application data folder path it was given at construction.
 */
namespace Persistence
{
    public class PathStore : ISessionRepositoryFactory
    {
        private readonly string _dataFolderPath;

        public PathStore(string applicationDataFolderPath)
        {
            _dataFolderPath = applicationDataFolderPath;
        }
    }
}
