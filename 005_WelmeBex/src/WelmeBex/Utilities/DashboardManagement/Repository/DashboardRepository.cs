using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SQLite;
using System.IO;
using System.Runtime.CompilerServices;
using WelmeBex.OBD2;

namespace WelmeBex.Utilities.DashboardManagement.Repository
{
    public class DashboardRepository : IDashboardRepository, IDisposable
    {
        private static readonly string PasswordSegment0 = "PASSWORD_SEGMENT_0-";
        private static readonly string PasswordSegment1 = "PASSWORD_SEGMENT_1";
        private static readonly string PasswordSegment2 = "PASSWORD_SEGMENT_2";
        private class ByteHolder3
        {
            private static readonly int StartIndex = 71;
            private static readonly int Count = 12;

            internal readonly byte[] bytes = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            
            public ByteHolder3()
            {
            }
        }
        private static readonly ByteHolder3 PasswordSegment3 = new ByteHolder3();
        private static readonly string PasswordSegment4 = "PASSWORD_SEGMENT_4";

        /// <summary>
        /// Set only by the private constructor; Initialize reads it to choose between read-only and
        /// read-write open flags.
        /// </summary>
        protected bool isReadonly = false;
        /// <summary>
        /// True between a successful Initialize and the next Close, so Initialize opens a
        /// connection only once per open period.
        /// </summary>
        protected bool isInitialized = false;

        /// <summary>
        /// Used only when Initialize creates a connection, so it must be set before the first data
        /// call or before a reopen.
        /// </summary>
        private bool storeDateTimeAsTicks;

        public DashboardRepository(string databasePath)
        {
            // A null, empty or whitespace path is rejected here, before any connection is
            // attempted.
            if (string.IsNullOrWhiteSpace(databasePath)) throw new ArgumentException("databasePath");
            DatabasePath = databasePath;
        }

        /// <summary>
        /// Takes the path as given and fixes read-only mode for the life of the instance.
        /// </summary>
        private DashboardRepository(string databasePath, bool isReadonly)
        {
            this.isReadonly = isReadonly;
            DatabasePath = databasePath;
        }

        public string DatabasePath { get; private set; }

        public bool StoreDateTimeAsTicks
        {
            set { storeDateTimeAsTicks = value; }
        }

        /// <summary>
        /// Underlying database connection
        /// </summary>
        protected SQLiteConnection Database { get; private set; }

        public void Close()
        {
            // The connection is closed only if Initialize finished, and the flag is then cleared
            // so a later call reopens.
            if (isInitialized)
            {
                Database.Close();
            }

            isInitialized = false;
        }

        public void DeleteDashboard(string dashboardId)
        {
            // Link rows that point at the dashboard are deleted before the dashboard row itself.
            Initialize();

            try
            {
                Database.Execute("DELETE FROM VEHICLE_DASHBOARD2_TABLE WHERE DashboardId=?;",
                    dashboardId);
                Database.Execute("DELETE FROM DASHBOARD2_TABLE WHERE Id=?;",
                    dashboardId);
            }
            catch (Exception ex)
            {
                // The outer and inner messages are joined so the read-only text is found in either
                // one; any other failure is rethrown, while a read-only database makes the delete
                // do nothing.
                var innerly = ex.InnerException;
                var msg = ex.Message + (innerly == null ? "" : " " + innerly.Message);
                if (!msg.Contains("attempt to write a readonly database")) throw;
            }

            Database.Commit();
        }

        public void DeleteVehicleDashboard(string vehicleDashboardId)
        {
            Initialize();

            // Deletes one link row by its own Id and leaves the dashboard it points to in place.
            Database.RunInTransaction(() =>
            {
                Database.Execute("DELETE FROM VEHICLE_DASHBOARD2_TABLE WHERE Id=?;",
                    vehicleDashboardId);
            });
        }

        public void DeleteAll()
        {
            Initialize();

            // Clears the link table and then the dashboard table; read-only errors are swallowed
            // the same way as in DeleteDashboard.
            try
            {
                Database.Execute("DELETE FROM VEHICLE_DASHBOARD2_TABLE;");
                Database.Execute("DELETE FROM DASHBOARD2_TABLE;");
            }
            catch (Exception ex)
            {
                var innerly = ex.InnerException;
                var msg = ex.Message + (innerly == null ? "" : " " + innerly.Message);
                if (!msg.Contains("attempt to write a readonly database")) throw;
            }

            Database.Commit();
        }

        public void DeleteAllVehicleDashboards()
        {
            Initialize();

            // Empties only the link table, so every dashboard row remains.
            Database.RunInTransaction(() =>
            {
                Database.Execute("DELETE FROM VEHICLE_DASHBOARD2_TABLE;");
            });
        }

        /// <summary>
        /// Initialize the database if it hasn't already been
        /// </summary>
        public void Initialize()
        {
            // Repeated calls return here, which lets every data method call Initialize without
            // cost.
            if (isInitialized) return;

            // NoMutex is always set. A read-only open omits Create, so a missing file fails to
            // open, while read-write mode creates the file if it does not exist.
            var flags =
                SQLiteOpenFlags.NoMutex
                // Open the database in the users filesys
                | (isReadonly ? (SQLiteOpenFlags.ReadOnly) :
                    (SQLiteOpenFlags.ReadWrite
                    // Create the database if it doesn't exist
                    | SQLiteOpenFlags.Create))
                ;

            // A non-null connection here means this is a reopen after Close; any failure to stamp
            // the version on the old connection is only written to debug output.
            if (Database != null)
            {
                try
                {
                    WriteDatabaseVersion();
                }
                catch(Exception e)
                {
                    var message = e.Message + ": " + e.StackTrace;
                    System.Diagnostics.Debug.WriteLine("Unable to get metrics database version: " + message);
                }
            }

            // The new connection replaces any earlier one held in the property.
            Database = new SQLiteConnection(DatabasePath, flags, storeDateTimeAsTicks: storeDateTimeAsTicks);

            Database.CreateTable<Dashboard>();
            Database.CreateTable<VehicleDashboard>();

            // The unique indexes allow each (VehicleFingerprint, DashboardId) pair once and each
            // (Filename, VehicleFingerprint) pair once; inserting a duplicate fails.
            Database.CreateIndex(@"VEHICLE_DASHBOARD2_TABLE_VEHICLEFINGERPRINT_DASHBOARDID_INDEX", @"VEHICLE_DASHBOARD2_TABLE", new[] { "VehicleFingerprint", "DashboardId" }, true);
            Database.CreateIndex(@"DASHBOARD2_TABLE_FILENAME_VEHICLEFINGERPRINT_INDEX", @"DASHBOARD2_TABLE", new[] { "Filename", "VehicleFingerprint" }, true);
            // Same columns as the first index in the opposite order, giving lookups that start
            // with DashboardId their own index.
            Database.CreateIndex(@"VEHICLE_DASHBOARD2_TABLE_DASHBOARDID_VEHICLEFINGERPRINT_INDEX", @"VEHICLE_DASHBOARD2_TABLE", new[] { "DashboardId", "VehicleFingerprint" }, true);

            if (Database != null)
            {
                WriteDatabaseVersion();
            }

            isInitialized = true;
        }

        /// <summary>
        /// Only the Major part (1) is written to the database by WriteDatabaseVersion.
        /// </summary>
        internal static Version SoftwareVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new Version("1.1.0.0");
            }
        }

        private static string Password
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PasswordSegment0 +
                       DashboardRepository.PasswordSegment1 +
                       new ASCIIEncoding().GetString(DashboardRepository.PasswordSegment3.bytes) +
                       DashboardRepository.PasswordSegment4;
            }
        }

        /// <summary>
        /// Writes user_version only when the stored value differs from the Major version. For
        /// example, a new database reads 0 and gets 1, a database at 1 is left alone, and one at 2
        /// is set back to 1.
        /// </summary>
        public virtual void WriteDatabaseVersion()
        {
            var version = Database.ExecuteScalar<int?>("PRAGMA user_version;");
            if (version == null || version.Value == 0 || version.Value != DashboardRepository.SoftwareVersion.Major)
            {
                checked { version = (int)DashboardRepository.SoftwareVersion.Major; }

                Database.Execute("PRAGMA user_version = " + version + ";");
            }
        }

        public void Update(Dashboard dashboard)
        {
            Initialize();

            Database.RunInTransaction(() =>
            {
                // sqlite-net Update matches the row by primary key, and a dashboard with no
                // existing row is not inserted.
                Database.Update(dashboard);
            });
        }

        public void UpdateAll(IList<Dashboard> dashboards)
        {
            Initialize();

            Database.RunInTransaction(() =>
            {
                // Inserts every item rather than updating; a duplicate (Filename,
                // VehicleFingerprint) breaks the unique index and the whole batch rolls back.
                Database.InsertAll(dashboards);
            });
        }

        public void Update(VehicleDashboard vehicleDashboard)
        {
            Initialize();

            Database.RunInTransaction(() =>
            {
                // Updates the link row with the same primary key, and nothing is inserted if that
                // row does not exist.
                Database.Update(vehicleDashboard);
            });
        }

        public void UpdateAll(IList<VehicleDashboard> vehicleDashboards)
        {
            Initialize();

            Database.RunInTransaction(() =>
            {
                // Builds one "DashboardId:VehicleFingerprint" key per item so existing rows with
                // the same pairs can be deleted before the insert instead of breaking the unique
                // index. For example, items (d1,f1) and (d2,f2) give the keys "d1:f1" and "d2:f2".
                var vdbs = vehicleDashboards.Select(vdb => vdb.DashboardId + ":" + vdb.VehicleFingerprint).ToArray();
                // One "?" placeholder per key, for example "?, ?" for two items, matched against
                // the same concatenation in SQL.
                var args = string.Join(", ", Enumerable.Range(0, vdbs.Length).Select(i => "?").ToArray());
                Database.Execute("DELETE FROM VEHICLE_DASHBOARD2_TABLE" +
                    " WHERE DashboardId ||':'|| VehicleFingerprint IN ("+args+")", vdbs);

                Database.InsertAll(vehicleDashboards);
            });
        }

        protected virtual void Dispose(bool disposing)
        {
            // disposedValue makes every call after the first do nothing; the connection is closed
            // only when disposing is true.
            if (!disposedValue)
            {
                if (disposing)
                {
                    Close();
                }
                disposedValue = true;
            }
        }

        private bool disposedValue = false;
        public void Dispose()
        {
            Dispose(true);
        }
    }
}
