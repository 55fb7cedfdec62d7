/*
 * Owns the path of the SQLite file that stores performance runs, and performs each write in its
 * own disposed connection and transaction. CreateDatabase must run first, because it sets the
 * DatabasePath that the other methods open. A quarter-mile run is one parent row plus distance and
 * speed child rows linked by QuarterMileResultsId, and deleting a run removes all three kinds
 * together. Delta speed rows are stored and deleted on their own.
 */
using System.Linq;
using SQLite;
using System.IO;

namespace WelmeBex.Utilities
{
    public static class PerformanceDatabase
    {
        static readonly string DatabaseName = "performance.db3";
        public static string DatabasePath { get; private set; }

        public static void CreateDatabase(string databaseDirectory)
        {
            string fullPath = Path.Combine(databaseDirectory, DatabaseName);
            DatabasePath = fullPath;

            // Tables are created only when the file is absent, so an existing file is used as it
            // is.
            if (!File.Exists(DatabasePath))
            {
                try
                {
                    using (var db = new SQLiteConnection(DatabasePath))
                    {
                        db.BeginTransaction();
                        db.CreateTable<QuarterMileResults>();
                        db.CreateTable<SpeedResults>();
                        db.CreateTable<DistanceResults>();
                        db.CreateTable<TopSpeedResults>();
                        db.CreateTable<DeltaSpeedResults>();
                        db.Commit();
                    }
                }
                catch
                {
                    // Removing the partly built file lets the next call see no file and try table
                    // creation again instead of skipping it.
                    File.Delete(DatabasePath);
                    throw;
                }
            }
        }

        public static void StoreQuarterMileResults(QuarterMileResults results)
        {
            using (var database = new SQLiteConnection(DatabasePath))
            database.RunInTransaction(() =>
            {
                // Inserting the parent first fills results.Id; if it becomes 7, every child row
                // below gets QuarterMileResultsId 7. If either list is null, the foreach throws
                // and the transaction rolls back the parent insert.
                database.Insert(results);
                foreach (var result in results.DistanceResults)
                {
                    result.QuarterMileResultsId = results.Id;
                    database.Insert(result);
                }
                
                foreach (var result in results.SpeedResults)
                {
                    result.QuarterMileResultsId = results.Id;
                    database.Insert(result);
                }
            });
        }
        
        public static void DeleteQuarterMileResults(int quarterMileId)
        {
            using (var database = new SQLiteConnection(DatabasePath))
            database.RunInTransaction(() =>
            {
                // These queries are deferred and run when the loops below enumerate them, still
                // inside the transaction, so the parent can be deleted first.
                var distanceIds = from dr in database.Table<DistanceResults>()
                                  where dr.QuarterMileResultsId == quarterMileId
                                  select dr.Id;

                var speedIds = from sr in database.Table<SpeedResults>()
                               where sr.QuarterMileResultsId == quarterMileId
                               select sr.Id;

                database.Delete<QuarterMileResults>(quarterMileId);
                foreach (var distanceId in distanceIds)
                {
                    database.Delete<DistanceResults>(distanceId);
                }
                foreach (var speedId in speedIds)
                {
                    database.Delete<SpeedResults>(speedId);
                }
            });
        }

        public static void StoreDeltaSpeedResults(DeltaSpeedResults results)
        {
            using (var database = new SQLiteConnection(DatabasePath))
            database.RunInTransaction(() =>
            {
                database.Insert(results);
            });
        }

        public static void ResetDeltaSpeedResultsForVehicle(string vehicleFingerprint)
        {
            using (var database = new SQLiteConnection(DatabasePath))
            database.RunInTransaction(() =>
            {
                // Every row is read and compared in memory; a null fingerprint matches rows whose
                // fingerprint is null.
                foreach (var item in database.Table<DeltaSpeedResults>())
                {
                    if (item.VehicleFingerprint == vehicleFingerprint)
                    {
                        database.Delete(item);
                    }
                }
            });
        }
    }
}
