/*
 * Reads a SQLite log file through a read-only connection. For a real path, the constructor copies
 * the file to a ".bak" file, opens the copy, runs selectMetadata and then selectData, and deletes
 * the copy. For ":memory:" or an empty path, no copy is made and the path goes straight to SQLite.
 * Close and Dispose only release the connection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WelmeBex.OBD2;
using WelmeBex.Utilities.Sql;
using SQLite;

namespace WelmeBex.Utilities.Logging.Data
{
    public partial class SqlFileReader : IDisposable
    {
        #region Fields

        private SQLiteConnection databaseConnection;
        private Dictionary<string, PID> pidCache;

        #endregion

        /// <summary>
        /// Initializes a new instance of the SqlFileReader class.
        /// </summary>
        /// <param name="filePath">Debug file path.</param>
        public SqlFileReader(string filePath)
        {
            FileName = filePath;
            string tempFilePath;
            // True for ":memory:" in any letter case, or for an empty path. These paths get no
            // backup copy and are never deleted afterwards.
            bool areuCrazy = (filePath.Equals(":memory:", StringComparison.CurrentCultureIgnoreCase)) || (string.IsNullOrEmpty(filePath)); 
            if (areuCrazy)
            {
                tempFilePath = filePath;
            }
            else
            {
                string bakFilePath = filePath + ".bak";
                if (File.Exists(filePath))
                {
                    // File.Copy without an overwrite flag throws if the destination exists, so any
                    // leftover .bak file is removed first.
                    if (File.Exists(bakFilePath))
                    {
                        File.Delete(bakFilePath);
                    }
                    File.Copy(filePath, bakFilePath);
                }
                tempFilePath = bakFilePath;
            }

            Integrity = SqlFileIntegrity.Valid;
            // The third argument is storeDateTimeAsTicks, passed as false.
            SQLiteConnectionString connectionString = new SQLiteConnectionString(tempFilePath, SQLiteOpenFlags.ReadOnly, false);
            this.databaseConnection = new SQLiteConnection(connectionString);
            // Metadata is read before the data. The flag tells selectMetadata whether a copied
            // file is being read.
            selectMetadata(!areuCrazy);
            selectData();

            if (!areuCrazy)
            {
                // Only the .bak copy is deleted. The original file is touched only by File.Copy.
                File.Delete(tempFilePath);
            }
        }

        #region Properties

        public string FileName { get; private set; }

        #endregion

        #region Methods

        public void Close()
        {
            // Guards against a null connection. Dispose relies on this guard because it only calls
            // Close.
            if (databaseConnection != null)
            {
                databaseConnection.Close();
            }
        }

        public void Dispose()
        {
            Close();
        }

        #endregion

        /// <summary>
        /// Comparison class for comparing equality of PID data based on PID type and frame number.
        /// </summary>
        internal partial class SameFrameComparer : IEqualityComparer<PidDataEntry>
        {
        }
    }
}
