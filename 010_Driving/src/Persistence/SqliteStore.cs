/*
 * Session repository over a SQLite connection to the named database file. It tracks whether the
 * connection is open, the current trip record and whether it has been disposed.
 */
using System;

using SQLite;

using Driving;


namespace Persistence
{
    public partial class SqliteStore : ISessionRepository, IDisposable
    {
        private readonly string           _databaseFileName;
        private          SQLiteConnection _connection;
        private          bool             _isOpen;
        private          TripRecord       _currentTrip;
        private          bool             _isDisposed;

        public SqliteStore(string fileName)
        {
            _databaseFileName = fileName;
        }

        /// <summary>
        /// Closes through Close(true), then calls GC.SuppressFinalize so the runtime skips
        /// finalizing this object.
        /// </summary>
        public void Dispose()
        {
            Close(true);

            GC.SuppressFinalize(this);
        }
    }
}
