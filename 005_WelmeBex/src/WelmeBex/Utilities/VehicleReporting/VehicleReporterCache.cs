/*
 * Keeps a SQLite database in the cache directory. The constructor opens the connection and then
 * creates tables for VehicleReportResult, TransportProtocolBitmap, ResponseIdentifier,
 * SupportedItemBitmap and Tag. The generic Store inserts or replaces rows by primary key. The
 * SupportedItemBitmap overload instead matches rows on VehicleFingerprint and Key, then updates
 * Value or inserts a new row. RunInTransaction wraps a group of calls in one transaction, and
 * Dispose closes the connection.
 */
using System;
using System.IO;
using SQLite;
using System.Linq;

using WelmeBex.WebServices.VehicleReportingv2;

namespace WelmeBex.Utilities.VehicleReporting
{
    internal class VehicleReporterCache : IDisposable
    {
        private SQLiteConnection databaseConnection;
        private static readonly string DatabaseName;

        internal VehicleReporterCache(string cacheDirectory)
        {
            // A null cacheDirectory becomes an empty string, so the path reduces to DatabaseName
            // alone.
            var databasePath = Path.Combine(cacheDirectory ?? string.Empty, DatabaseName);
            // The connection must exist before createTables runs, since the table creation goes
            // through it.
            createDatabaseConnection(databasePath);
            createTables();
        }
		internal void RunInTransaction(Action action)
		{
            databaseConnection.RunInTransaction(action);
		}

		internal void Store<T>(T item)
		{
            databaseConnection.InsertOrReplace(item);
		}

		/// <summary>
		/// For an argument whose static type is SupportedItemBitmap, C# picks this non-generic
		/// overload over Store&lt;T&gt;.
		/// </summary>
		internal void Store(SupportedItemBitmap item)
		{
            // SingleOrDefault throws if more than one row matches, so each VehicleFingerprint and
            // Key pair must stay unique. This overload keeps them unique by never inserting a
            // second row for an existing pair.
            SupportedItemBitmap existingItem = (
                from row in databaseConnection.Table<SupportedItemBitmap>()
                where row.VehicleFingerprint == item.VehicleFingerprint && row.Key == item.Key
                select row
            ).SingleOrDefault();
            if (existingItem != null)
            {
                // The existing row keeps its own primary key; only Value is copied from the new
                // item.
                existingItem.Value = item.Value;
                databaseConnection.Update(existingItem);
            }
            else
            {
                databaseConnection.Insert(item);
            }
		}

		private void createTables()
		{
            // CreateTable in sqlite-net creates a table only when it is absent, so existing rows
            // survive a restart.
            databaseConnection.CreateTable<VehicleReportResult>();
            databaseConnection.CreateTable<TransportProtocolBitmap>();
            databaseConnection.CreateTable<ResponseIdentifier>();
            databaseConnection.CreateTable<SupportedItemBitmap>();
            databaseConnection.CreateTable<Tag>();
		}

		private void createDatabaseConnection(string databasePath)
		{
            // storeDateTimeAsTicks: false makes sqlite-net store DateTime values such as
            // VehicleReportResult.Date as text rather than as tick counts.
            var connectionString = new SQLiteConnectionString(databasePath, storeDateTimeAsTicks: false);
            databaseConnection = new SQLiteConnection(connectionString);
            // With synchronous OFF, SQLite hands writes to the OS without waiting for them to
            // reach disk. Writes are faster, but recent changes can be lost on a power failure.
            databaseConnection.Execute("PRAGMA synchronous = OFF;");
		}

		public void Dispose()
		{
            if (databaseConnection != null)
            {
                databaseConnection.Close();
            }
		}
    }
}
