/*
 * Keeps one row per logged CSV file in a local SQLite database, keyed by an auto-increment Id and
 * looked up again by file name. CreateDatabase must run first: it sets the static database path
 * that every other database method here reads, and creates the table from this class's public
 * properties. Each instance holds a file name, a start and end time, a distance and a flags value
 * for synchronization state. The three flag methods change those flags and write the row back as
 * one step under a shared lock. Stop and Delete remove the row whose file name matches.
 */
#region Using Directives

using WelmeBex.OBD2;
using WelmeBex.Utilities.Base;
using WelmeBex.Utilities.Logging;
using WelmeBex.Utilities.VehicleManagement;
using SQLite;
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

#endregion

namespace WelmeBex.Utilities.TripManagement
{
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1662:DocumentationMustHaveCorrectOrder", Justification = "These are all SQLite properties. They need to be ordered properly for SQLite.")]
    public class CSVLogEntry
    {
        /// <summary>
        /// Holds only the file name. CreateDatabase joins it to the directory it is given to form
        /// DatabasePath.
        /// </summary>
        private static readonly String DatabaseName = "PidLogger.sqlite3";
        /// <summary>
        /// Null until CreateDatabase runs. Save, Delete, DeleteAll and the flag methods all pass or
        /// open this path, so they depend on that call having happened first.
        /// </summary>
        private static String DatabasePath = null;
        
        // This lock is used to synchronize all updates to the SynchronizationFlags.
        private object syncFlagsAndSaveLock = new object();

        /// <summary>
        /// Backing fields for the stored properties. The sqlite-net mapper works through the public
        /// properties, which read and write these fields.
        /// </summary>
        private int                id;
        private double             distance;
        private string             fileName;
        private bool               noLocationData;
        private SynchronizationFlags synchronizationFlags;
        private string             legacyFingerprint;
        private string             fingerprint;

        [MethodImpl (MethodImplOptions.NoInlining)]
        public CSVLogEntry()
        {}

        /// <summary>
        /// Gives the new entry a fresh random GUID string as LegacyFingerprint. Fingerprint stays
        /// null and Id stays 0.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public CSVLogEntry(Vehicle vehicle)
        {
            LegacyFingerprint = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Marked as the primary key with auto-increment, so SQLite picks the value when a new row
        /// is inserted. Save and the flag methods pass this value to SaveObject.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        [Preserve(Conditional = true)]
        public int Id
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return id;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                id = value;
            }
        }

        private DateTime  startTime;
        [Preserve(Conditional = true)]
        public DateTime StartTime
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return startTime;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                startTime = value;
            }
        }

        private DateTime  endTime;
        [Preserve(Conditional = true)]
        public DateTime EndTime
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return endTime;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                endTime = value;
            }
        }

        [Preserve(Conditional = true)]
        public double Distance
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return distance;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                distance = value;
            }
        }

        [Preserve(Conditional = true)]
        public string FileName
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return fileName;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                fileName = value;
            }
        }

        [Preserve(Conditional = true)]
        public bool NoLocationData
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return noLocationData;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                noLocationData = value;
            }
        }

        /// <summary>
        /// A flags value. When other threads may change it too, use the three flag methods below
        /// instead of this setter, because only they take syncFlagsAndSaveLock.
        /// </summary>
        [Preserve(Conditional = true)]
        public SynchronizationFlags SynchronizationFlags
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return synchronizationFlags;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                synchronizationFlags = value;
            }
        }

        [Preserve(Conditional = true)]
        public String LegacyFingerprint
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return legacyFingerprint;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                legacyFingerprint = value;
            }
        }

        [Preserve(Conditional = true)]
        public String Fingerprint
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return fingerprint;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                fingerprint = value;
            }
        }

        /// <summary>
        /// Duration of trip in TimeSpan object
        /// </summary>
        [Ignore]
        public TimeSpan Duration
        {
            // Not stored, because of Ignore, and recomputed on every read. It is negative when
            // EndTime is earlier than StartTime: a start of 10:30 and an end of 10:00 gives minus
            // 30 minutes.
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return EndTime - StartTime;
            }
        }

        /// <summary>
        /// Only CreateDatabase sets this, and nothing in this class resets it, so a second
        /// CreateDatabase call in the same process throws.
        /// </summary>
        private static bool isInitialized = false;
        public static bool IsInitialized
        {
            [MethodImpl (MethodImplOptions.NoInlining)]
            get
            {
                return isInitialized;
            }
        }

        /// <summary>
        /// Call this once, before any other database method in the class. It builds the path, opens
        /// a connection and has sqlite-net create the table for this class if it is missing.
        /// isInitialized is set only after that succeeds, so if table creation throws, a later call
        /// can try again.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public static void CreateDatabase(string databaseDirectory)
        {
            if (IsInitialized)
            {
                throw new Exception("Already initialized.");
            }

            CSVLogEntry.DatabasePath = Path.Combine(databaseDirectory, DatabaseName);

            using (var connection = SQLiteExtensionMethods.CreateConnection(DatabasePath))
            {
                connection.CreateTable<CSVLogEntry>();
            }

            isInitialized = true;
        }

        /// <summary>
        /// Holds this instance's monitor while SaveObject writes the entry to DatabasePath with its
        /// current Id.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public void Save ()
        {
            lock (this)
            {
                this.SaveObject (DatabasePath, this.id);
            }
        }

        /// <summary>
        /// Removes the stored row for this entry's FileName. The object in memory is left
        /// unchanged.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public void Stop()
        {
            CSVLogEntry.Delete(FileName);
        }

        /// <summary>
        /// Adds the increment to the running total and writes the row right away. For example, 12.5
        /// plus 0.4 saves 12.9. Every call is one database write.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public void AddDistance(double distance)
        {
            Distance += distance;
            Save ();
        }

        /// <summary>
        /// Opens its own connection and counts the rows whose FileName equals the argument. Only if
        /// there is at least one does it fetch the first match and delete it. The count check keeps
        /// First from throwing when nothing matches. When several rows share the name, one call
        /// removes only one of them.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public static void Delete(String fileName)
        {
            using (SQLiteConnection conn = SQLiteExtensionMethods.CreateConnection(DatabasePath))
            {
                lock (conn)
                {
                    int c = conn.Table<CSVLogEntry>().Count(x => x.FileName.Equals(fileName));
                    if (c > 0)
                    {
                        CSVLogEntry entry = conn.Table<CSVLogEntry>().Where(x => x.FileName.Equals(fileName)).First ();
                        if (entry != null)
                            conn.Delete(entry);
                    }
                }
            }
        }

        /// <summary>
        /// Removes every CSVLogEntry row in the table.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public static void DeleteAll(WelmeBex.OBD2.VehicleIdentifier vehicleIdentifier)
        {
            using (SQLiteConnection conn = SQLiteExtensionMethods.CreateConnection(DatabasePath))
            {
                conn.DeleteAll<CSVLogEntry> ();
            }
        }

        // These 3 methods can be called concurrently.
        #region

        [MethodImpl (MethodImplOptions.NoInlining)]
        public void AddSynchronizationFlags(SynchronizationFlags flags)
        {
            // The lock makes reading the flags, applying the OR and saving one step relative to
            // the other two flag methods. That way, two threads adding different flags cannot
            // overwrite each other's change. For example, with A stored, adding B stores A|B.
            lock (syncFlagsAndSaveLock)
            {
                SynchronizationFlags |= flags;
                this.SaveObject (DatabasePath, this.id);
            }
        }

        [MethodImpl (MethodImplOptions.NoInlining)]
        public void RemoveSynchronizationFlags(SynchronizationFlags flags)
        {
            // Clears only the bits passed in. With A|B stored, removing B leaves A. Removing a
            // flag that is not set changes nothing, but the row is still saved.
            lock (syncFlagsAndSaveLock)
            {
                SynchronizationFlags &= ~flags;
                this.SaveObject (DatabasePath, this.id);
            }
        }

        [MethodImpl (MethodImplOptions.NoInlining)]
        public void AddAndRemoveSynchronizationFlags(SynchronizationFlags flagsToAdd, SynchronizationFlags flagsToRemove)
        {
            // Adds first and removes second, so a flag passed in both arguments ends up cleared.
            // For example, with A stored, adding B|C and removing C gives A|B. A single save
            // covers both changes.
            lock (syncFlagsAndSaveLock)
            {
                SynchronizationFlags |= flagsToAdd;
                SynchronizationFlags &= ~flagsToRemove;
                this.SaveObject (DatabasePath, this.id);
            }
        }

        #endregion
    }
}
