/*
 * Stores vehicle and report records in a SQLite database through the sqlite-net library, with one
 * overload per record type. Each write gets a SQLiteConnection from bgz and calls CreateTable for
 * the record type first, so the table exists and gains any missing columns before rows are
 * written. Batch inserts and updates pass true to InsertAll or UpdateAll, which runs them in a
 * transaction. Deletes put their rows and the connection into a small context object, and a method
 * on that object runs inside RunInTransaction. The generic IHistoryStore inserts hand values from
 * the given Report to each item before writing.
 */
using System;
using System.Collections.Generic;
using App.Records;
using App.Text;
using SQLite;

namespace History 
{
    /// <summary>
    /// This is the Sqlite implementation of <see cref="IHistoryStore"/>
    /// </summary>
    public partial class HistoryStore : IHistoryStore,System.IDisposable
    {
        #region DataMembers
        protected readonly bool IsReadOnly;
        protected readonly bool UsePooling;
        protected bool IsDisposed;
        /// <summary>
        /// Set once by the static constructor and unchangeable after the type is initialised.
        /// </summary>
        private static readonly string PidsTableKey;
        private static readonly string StoreText1;
        private static readonly string StoreText2;
        private static readonly string StoreText3;
        private static readonly string StoreText4;
        private static readonly string StoreText5;
        private static readonly string StoreText6;
        private readonly string databasePath;
        private            bool   connectionOpened;
        private            SQLiteConnection connection;
        private            bool   tablesCreated;
        private static readonly string StoreText7;
        private static readonly string StoreText8;
        private static readonly string StoreText9;
        private static readonly string StoreText10;
        private static readonly string StoreText11;
        private static readonly string StoreText12;
        #endregion

        #region Constructors

        /// <summary>
        /// The pooling flag can only be set through the private constructor, so a store built here
        /// always has UsePooling false.
        /// </summary>
        public HistoryStore(string databasePath, bool readOnly=false) :this(databasePath,readOnly,false){}
        
        /// <summary>
        /// Only records the three settings; nothing here touches the database file.
        /// </summary>
        private HistoryStore(string databasePath, bool readOnly, bool usePooling)
        {
            this.databasePath = databasePath;
            this.IsReadOnly = readOnly;
            this.UsePooling = usePooling;
        }
        #endregion

        #region Methods

        #region ==========InsertOrReplace==========
        /// <summary>
        /// Inserts the given rows into the Sqlite database in a single transaction.
        /// </summary>
        public void Insert(IEnumerable<HeavyVehicle> pids) {
            SQLiteConnection self = this.bgz;
            // CreateTable runs on every call: sqlite-net creates the table if it is missing, adds
            // any new columns, and otherwise leaves the existing table as it is.
            self.CreateTable<HeavyVehicle>();
            // With true, the whole batch is one transaction, so a row that fails rolls back the
            // rows inserted before it.
            self.InsertAll(pids, true);
        }

        /// <summary>
        /// Inserts the given rows into the Sqlite database in a single transaction.
        /// </summary>
        public void Insert(IEnumerable<StandardVehicle> modules)
        {
            SQLiteConnection self = this.bgz;
            self.CreateTable<StandardVehicle>();
            self.InsertAll(modules, true);
        }

        public void Update(IEnumerable<StandardVehicle> modules)
        {
            SQLiteConnection self = this.bgz;
            self.CreateTable<StandardVehicle>();
            // UpdateAll matches each row by its primary key, and with true all the updates commit
            // together or not at all.
            self.UpdateAll(modules, true);
        }

        public void Delete(IEnumerable<StandardVehicle> modules)
        {
            // The context carries the rows and the connection into awq. RunInTransaction calls awq
            // inside an open transaction and rolls it back if awq throws.
            var self = new DeleteModulesContext();
            self.awo = modules;
            self.connection = this.bgz;
            // Creating the table first means a delete on a store that never held this type does
            // not fail because the table is missing.
            self.connection.CreateTable<StandardVehicle>();
            self.connection.RunInTransaction(new Action(self.awq));
        }

        public void Delete(IEnumerable<HeavyVehicle> pids)
        {
            var self = new DeletePidsContext(); 
            self.awr = pids;
            self.connection = this.bgz;
            self.connection.CreateTable<HeavyVehicle>();
            // Same pattern as the module delete, with awt as the transactional body.
            self.connection.RunInTransaction(new Action(self.awt));
        }

        /// <summary>
        /// Inserts the given rows into the Sqlite database in a single transaction.
        /// </summary>
        public void Insert(IEnumerable<ReportSummary> codingHistoryItems)
        {
            SQLiteConnection self = this.bgz;
            self.CreateTable<ReportSummary>();
            self.InsertAll(codingHistoryItems, true);
        }

        void IHistoryStore.Insert<T>(T item, Report vehicle)
        {
            SQLiteConnection self = this.bgz;
            self.CreateTable<T>();
            // Each item is passed the report's bbh value, its Id and the result of EntityBase.fc()
            // before it is written.
            item.__nbbee28d8a6192b03ce358275(vehicle.bbh);
            item.__n49fa59fdb1cfbba904ec7736(vehicle.Id);
            item.__n859cd8a128651c0a2d0c2bfd(EntityBase.fc());
            // The cast to object selects sqlite-net's Insert(object) overload, and this single row
            // is written without an explicit transaction.
            self.Insert((object)item);
        }

        void IHistoryStore.Insert<T>(IEnumerable<T> items, Report vehicle)
        {
            SQLiteConnection self = this.bgz;
            self.CreateTable<T>();
            // Copying to a List fixes which objects are used. The loop changes these instances,
            // and InsertAll enumerates the same ones. Without the copy, a lazy sequence that
            // builds new objects on each pass would be inserted without the values passed in.
            items = new List<T>(items);
            foreach (T item in items)
            {
                item.__nbbee28d8a6192b03ce358275(vehicle.bbh);
                item.__n49fa59fdb1cfbba904ec7736(vehicle.Id);
                // fc() is called again for every item, not once for the whole batch.
                item.__n859cd8a128651c0a2d0c2bfd(EntityBase.fc());
            }
            self.InsertAll(items, runInTransaction: true);
        }
        
        /// <summary>
        /// Release the Sqlite connection
        /// </summary>
        public void Dispose()
        {
            // Dispose pattern: true marks a call from Dispose, and suppressing finalization keeps
            // the runtime from queuing the object for a finalizer afterwards.
            __na17b060b9a93e5bc893b8bdd(true);
            GC.SuppressFinalize(this);
        }
        
        #endregion


        #endregion

        #region Construction
        /// <summary>
        /// Runs once before the type is first used. StoreText10 and StoreText11 come from the same
        /// getters as StoreText4 and StoreText5, so each pair holds the same text.
        /// </summary>
        static HistoryStore()
        {
            PidsTableKey = (string) TextResources.GetText3008Len22();
            StoreText1 = (string) TextResources.GetText2352Len8();
            StoreText2 = (string) TextResources.GetText2336Len24();
            StoreText3 = (string) TextResources.GetText4334Len42();
            StoreText4 = (string) TextResources.GetText4800Len36();
            StoreText5 = (string) TextResources.GetText554Len42();
            StoreText6 = (string) TextResources.GetText2684Len64();
            StoreText7 = (string) TextResources.GetText1548Len28();
            StoreText8 = (string) TextResources.GetText1974Len38();
            StoreText9 = (string) TextResources.GetText3536Len34();
            StoreText10 = (string) TextResources.GetText4800Len36();
            StoreText11 = (string) TextResources.GetText554Len42();
            StoreText12 = (string) TextResources.GetText1204Len48();
        }
        #endregion

        #region Support Types
        
        private class SettingKeys    
        {
            private static readonly string firstText;
            private static readonly string secondText;

            public SettingKeys() { }

            /// <summary>
            /// Loads this nested type's two strings the first time the type is used, separately
            /// from the outer static constructor.
            /// </summary>
            static  SettingKeys()
            {
                firstText = (string) TextResources.GetText2572Len24();
                secondText = (string) TextResources.GetText2388Len24();
            }
        }

        private class ReadFlags
        {
            private bool first;
            private bool second;
            private bool third;
            public ReadFlags() { }
        }

        private sealed class ColumnMatcher<T>
        {
            public string columnName;

            public ColumnMatcher() { }
        }

        private sealed class UpdateContext
        {
            /// <summary>
            /// The connection and Report are bundled so that a method on this instance can be
            /// passed as a delegate with that state attached.
            /// </summary>
            public SQLiteConnection connection;
            public Report           vehicle;
            public UpdateContext() { }
        }

        private sealed class InsertContext
        {
            public SQLiteConnection connection;
            public Report           vehicle;
            public InsertContext() { }
        }

        private sealed partial class DeleteModulesContext
        {
            /// <summary>
            /// Delete sets this connection before passing the context's method to RunInTransaction.
            /// </summary>
            public SQLiteConnection connection;
            public DeleteModulesContext() { }
        }

        private sealed partial class DeletePidsContext
        {
            public SQLiteConnection connection;
            public DeletePidsContext() { }
        }

        private sealed class ColumnNameContext
        {
            public string columnName;
            public ColumnNameContext() { }
        }

        private sealed class ReplaceContext
        {
            /// <summary>
            /// Groups a connection, a ReadFlags instance and a replace flag for one operation.
            /// </summary>
            public SQLiteConnection connection;
            public ReadFlags        flags;
            public bool             replaceExisting;
            public ReplaceContext() { }
        }
        #endregion
    }
}
