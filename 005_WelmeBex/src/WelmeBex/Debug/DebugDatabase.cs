/*
 * Keeps an encrypted SQLite log of debug entries at one file path. The connection is made lazily:
 * Open, Log and LogAll all pass through ensureDatabaseConnection. That method creates and seeds
 * the file when it is missing, and otherwise reconnects only when no connection is held. Close and
 * Dispose release the connection, and calling either again has no effect.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using WelmeBex.SqlCipher.SQLite.Extensions;
using SQLite;

namespace WelmeBex.Debug
{
    internal partial class DebugDatabase
    {
        /// <summary>
        /// Static initializers run in textual order, so this field must stay above the strings
        /// built from it; moved below them, GetValue would be called on null.
        /// </summary>
        private static readonly ByteHolder2 PasswordSegment2 = new ByteHolder2();
        private static readonly string PasswordSegment3 = new StringBuilder( PasswordSegment2.GetValue() ).Append( "PASSWORD_PART_PLACEHOLDER" ).ToString();
        private static readonly string PasswordSegment4 = new StringBuilder( PasswordSegment3 ).Append( "PASSWORD_PART_PLACEHOLDER" ).ToString();
        private static readonly ByteHolder0 PasswordSegment0 = new ByteHolder0();
        private static readonly ByteHolder1 PasswordSegment1 = new ByteHolder1();

        /// <summary>
        /// Rebuilt on each read from segments 0, 1 and 4, in that order; any change yields another
        /// key, and a log file made with the old key can no longer be read.
        /// </summary>
        private static string Password
        {
            get
            {
                return new StringBuilder( PasswordSegment0.GetValue() ).Append( PasswordSegment1.GetValue() ).Append( PasswordSegment4 ).ToString();
            }
        }

        private string databasePath;
        private SQLiteConnection sqlConnection;

        public DebugDatabase( string databasePath )
        {
            this.databasePath = databasePath;
        }

        internal void Open()
        {
            ensureDatabaseConnection();
        }

        internal void Close()
        {
            if (this.sqlConnection != null)
            {
                this.sqlConnection.Dispose();
                this.sqlConnection = null;
            }
        }

        /// <summary>
        /// sqlite-net picks the table from the entry's runtime type, so a StringEntry passed as
        /// Entry still lands in the StringEntry table.
        /// </summary>
        internal void Log<T>( T entry ) where T : Entry
        {
            ensureDatabaseConnection();
            this.sqlConnection.Insert( entry );
        }

        internal void LogAll<T>( IEnumerable<T> entries ) where T : Entry
        {
            ensureDatabaseConnection();
            this.sqlConnection.InsertAll( entries );
        }

        /// <summary>
        /// A missing file is created, keyed, given its tables and a DatabaseVersion row, then
        /// vacuumed. An existing file is reopened only when no connection is held, and CreateTables
        /// then adds any table or column it lacks.
        /// </summary>
        private void ensureDatabaseConnection()
        {
            if (File.Exists( this.databasePath ) == false)
            {
                this.sqlConnection = new SQLiteConnection( this.databasePath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create );
                // SQLCipher needs the key before any other statement on the connection, so the key
                // and the compatibility settings come first.
                this.sqlConnection.SetPassword( Password );
                this.sqlConnection.SetSQLCipher3Compatibility();
                // sqlite-net keeps each entry type in a table of its own name, so every type is
                // mapped here.
                this.sqlConnection.CreateTables( DebuggingManager.CreateFlags, DebuggingManager.EntryTypes );
                // Written once, when the file is created; reopening never adds or changes this
                // row.
                this.sqlConnection.InsertAll( new List<Entry> { new DatabaseVersion { Version = DebuggingManager.DatabaseVersion } } );
                this.sqlConnection.Vacuum();
            }
            else
            {
                if (this.sqlConnection == null)
                {
                    this.sqlConnection = new SQLiteConnection( this.databasePath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create );
                    this.sqlConnection.SetPassword( Password );
                    this.sqlConnection.SetSQLCipher3Compatibility();
                    this.sqlConnection.CreateTables( DebuggingManager.CreateFlags, DebuggingManager.EntryTypes );
                }
            }
        }

        public void Dispose()
        {
            if (this.sqlConnection != null)
            {
                this.sqlConnection.Dispose();
                this.sqlConnection = null;
            }
        }

        private partial class ByteHolder1
        {
            internal string GetValue()
            {
                return Encoding.UTF8.GetString( bytes );
            }

            private static readonly int StartIndex = 1;
            private static readonly int Count = 5;
            private readonly byte[] bytes = Encoding.UTF8.GetBytes( "PASSWORD_SEGMENT_PLACEHOLDER" ).SubArray( StartIndex, Count );
        }

        private partial class ByteHolder0
        {
            internal string GetValue()
            {
                return Encoding.UTF8.GetString( bytes );
            }

            private static readonly int StartIndex = 2;
            private static readonly int Count = 6;
            private readonly byte[] bytes = Encoding.UTF8.GetBytes( "PASSWORD_SEGMENT_PLACEHOLDER" ).SubArray( StartIndex, Count );
        }

        private partial class ByteHolder2
        {
            internal string GetValue()
            {
                return Encoding.UTF8.GetString( bytes );
            }

            private static readonly int StartIndex = 3;
            private static readonly int Count = 16;
            private readonly byte[] bytes = Encoding.UTF8.GetBytes( "PASSWORD_SEGMENT_PLACEHOLDER" ).SubArray( StartIndex, Count );
        }
    }
}
