using App.Resources;
using SQLite;
using System;
namespace App.Storage

{
    /// <summary>
    /// Class represents a Sqlite3 database for establishing a connection
    /// </summary>
    public partial class SqliteStore : IDataSession, IDisposable
    {
        internal static readonly string DefaultPath;
        internal static readonly string DefaultName;
        protected readonly string CacheKey;
        protected SQLiteConnection Connection;

        static SqliteStore()
        {
            // Both defaults are read once, when the type is first used; if the resource read
            // throws, the type initializer fails and the class stays unusable.
            DefaultPath = (string)ResourceUnpacker.ReadTextAt14398Len30();
            DefaultName = (string)ResourceUnpacker.ReadTextAt2620Len48();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="db">The key identifying the database</param>
        public SqliteStore(string db)
        {
            // The key is stored as given; an empty key is not rejected.
            CacheKey = db;
        }
        /// <summary>
        /// Releases the resources held by the database
        /// </summary>
        public void Dispose()
        {
            // Disposal is delegated entirely to ReleaseResources.
            ReleaseResources();
        }
    }
}
