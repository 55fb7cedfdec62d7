/*
 * Holds the path of a SQLite-backed store along with its sync state, options and batch; disposing
 * it just calls ccj.
 */
using System;
using SQLite;

namespace Commands
{
    public partial class DataStore : IDisposable, IDeviceState
    {
        private readonly string databasePath;
        private SQLiteConnection connection;
        private SyncState syncState;
        private Options2 options;
        private Batch batch;

        public DataStore(string databasePath)
        {
            // Only the path is kept here; this constructor leaves connection null.
            this.databasePath = databasePath;
        }

        public void Dispose()
        {
            ccj();
        }
    }
}
