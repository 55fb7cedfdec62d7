/*
 * Collects connection options through chained setters, each returning the same builder, then turns
 * them into a connection string and a connection. Build makes the connection from
 * BuildConnectionString and passes it to PostBuild, which applies SQLCipher 3 compatibility and
 * then write-ahead logging when those flags are set. The key goes into the connection string only
 * when HasKey holds. Date and time span storage default to ticks, and the open mode is read-write
 * with create unless read-only is chosen.
 */
using WelmeBex.SqlCipher.SQLite.Extensions;

namespace SQLite
{
    public class SQLiteConnectionBuilder
    {
        private readonly string databasePath;
        /// <summary>
        /// Typed as object so it can hold a string, a byte array or any value given to
        /// WithKey(object); stays null until a setter stores one.
        /// </summary>
        private object databaseKey;
        private bool useWriteAheadLogging;
        private bool isReadOnly;
        private bool useSqlCipher3Compatibility;
        private bool storeDateTimeAsTicks = true;
        private bool storeTimeSpanAsTicks = true;

        public SQLiteConnectionBuilder(string databasePath)
        {
            this.databasePath = databasePath;
        }

        /// <summary>
        /// Read-only mode leaves out Create, so a missing file is not created then.
        /// </summary>
        private SQLiteOpenFlags OpenFlags => isReadOnly
            ? SQLiteOpenFlags.ReadOnly
            : SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create;

        /// <summary>
        /// An empty string counts as no key, but any other non-null value counts, including an
        /// empty byte array.
        /// </summary>
        public bool HasKey => databaseKey is string sKey ? sKey.Length > 0 : databaseKey != null;

        /// <summary>
        /// Stores the value as given, so null clears an earlier key, unlike the typed overloads.
        /// </summary>
        public SQLiteConnectionBuilder WithKey(object key)
        {
            databaseKey = key;
            return this;
        }

        /// <summary>
        /// A null or empty string is ignored and any earlier key is kept.
        /// </summary>
        public SQLiteConnectionBuilder WithKey(string key)
        {
            if (!string.IsNullOrEmpty(key))
            {
                databaseKey = key;
            }

            return this;
        }

        public SQLiteConnectionBuilder WithKey(byte[] key)
        {
            if (key != null)
            {
                databaseKey = key;
            }

            return this;
        }

        /// <summary>
        /// Stores the key only when useKey is true and the key is non-empty; otherwise the current
        /// key stays.
        /// </summary>
        public SQLiteConnectionBuilder WithOptionalKey(bool useKey, string key)
        {
            if (useKey && !string.IsNullOrEmpty(key))
            {
                databaseKey = key;
            }

            return this;
        }

        public SQLiteConnectionBuilder WithDateTimeStorage(bool storeDateTimeAsTicks)
        {
            this.storeDateTimeAsTicks = storeDateTimeAsTicks;
            return this;
        }

        public SQLiteConnectionBuilder WithTimeSpanStorage(bool storeTimeSpanAsTicks)
        {
            this.storeTimeSpanAsTicks = storeTimeSpanAsTicks;
            return this;
        }

        public SQLiteConnectionBuilder WithReadOnly(bool readOnly)
        {
            isReadOnly = readOnly;
            return this;
        }

        public SQLiteConnectionBuilder AsReadOnly()
        {
            isReadOnly = true;
            return this;
        }

        public SQLiteConnectionBuilder WithSqlCipher3Compatibility(bool useSqlCipher3 = true)
        {
            useSqlCipher3Compatibility = useSqlCipher3;
            return this;
        }

        public SQLiteConnectionBuilder WithWriteAheadLogging(bool walEnabled)
        {
            useWriteAheadLogging = walEnabled;
            return this;
        }

        public SQLiteConnection Build()
        {
            return PostBuild(new SQLiteConnection(BuildConnectionString()));
        }

        /// <summary>
        /// Public, so a connection made elsewhere can receive the same settings.
        /// </summary>
        public SQLiteConnection PostBuild(SQLiteConnection connection)
        {
            if (useSqlCipher3Compatibility)
            {
                connection.SetSQLCipher3Compatibility();
            }

            if (useWriteAheadLogging)
            {
                connection.EnableWriteAheadLogging();
            }

            return connection;
        }

        /// <summary>
        /// The two branches differ only in the key argument, so a keyless builder passes null; the
        /// date format string is fixed at millisecond precision in both.
        /// </summary>
        public SQLiteConnectionString BuildConnectionString()
        {
            if (HasKey)
            {
                return new SQLiteConnectionString(
                    databasePath,
                    OpenFlags,
                    storeDateTimeAsTicks,
                    databaseKey,
                    null,
                    null,
                    null,
                    "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fff",
                    storeTimeSpanAsTicks);
            }
            else
            {
                return new SQLiteConnectionString(
                    databasePath,
                    OpenFlags,
                    storeDateTimeAsTicks,
                    null,
                    null,
                    null,
                    null,
                    "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fff",
                    storeTimeSpanAsTicks);
            }
        }
    }
}
