/*
 * Defines event arguments that carry a table text and a modified flag, an item holder built around
 * a job cursor, and a SQLite-backed store. The store builds its database file path from a given
 * directory and a file name read from resources, and it releases its connection when disposed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SQLite;
using App.Resources;
using App.Timing;
using PidSource;

namespace App.Scanning
{
    public class ItemChangedArgs : EventArgs
    {
        private readonly string TableText;

        private readonly bool Modified;

        public ItemChangedArgs(string tableText, bool modified)
        {
            this.TableText = tableText;
            this.Modified = modified;
        }
    }

    public partial class ItemHolder
    {
        private List<FilterConfig> l_filters;

        public ItemHolder(IJobCursor cursor)
        {
            bbe = cursor;
        }
    }
}

namespace Caching
{
    internal partial class SqliteStore : IDisposable
    {
        #region Instance Variables
        private SQLiteConnection l_dbConnection;

        /// <summary>
        /// The name is static, so it is read once when the type is initialized and shared by every
        /// store instance.
        /// </summary>
        private static readonly string l_dbname =
            (string)ResourceUnpacker.ReadTextAt9260Len42();
        #endregion

        #region Constructors
        internal SqliteStore(string databasePath)
        {
            ServiceLocator.arj(databasePath);

            string databaseFilename = Path.Combine(databasePath, l_dbname);

            baq(databaseFilename);

            bap();
        }
        #endregion

        #region IDisposable
        public void Dispose()
        {
            // Clearing the field before disposing means a repeated Dispose call finds null and
            // does nothing, and the null-conditional call also covers a connection that was never
            // assigned.
            SQLiteConnection connection = l_dbConnection;
            l_dbConnection = null;

            connection?.Dispose();
        }
        #endregion
    }
}
