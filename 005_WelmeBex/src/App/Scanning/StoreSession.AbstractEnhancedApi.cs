/*
 * The session's dependencies are checked, stored and wired to events when it is built, and Dispose
 * takes most of that wiring back. The IEnhancedApi members pass storage calls to the cache's
 * database, using whatever connection the session currently holds. With no connection, inserts,
 * deletes and updates do nothing and Load returns an empty list, except Delete with an explicit
 * vehicle id, which never looks at the connection.
 */
using System;
using System.Collections.Generic;
using App.Sampling;
using App.Storage;
using App.Timing;
using Common;
using Contracts;
using EnergyMonitoring;
using EnhancedModules;
using Interop;
using PidSource;
using ReportModel;
using TroubleCodeEntry;

namespace App.Scanning
{
    public abstract partial class StoreSession
    {
        private partial class ScopeHandle : ScopeBase
        {
            internal ScopeHandle(IJobSource owner, VehicleInterface.IEnhancedModuleHost handler)
            {
                this.owner = owner;
                this.handler = handler;
            }
        }

        #region constructor

        /// <summary>
        /// Only five of the seven arguments are null-checked; connectionState and retryPolicy are
        /// stored as given.
        /// </summary>
        protected StoreSession(IJobSource repository, ITripSession vehicleSource, ICalibrator catalog, IRecorderControl connectionState, ErrorLogSink eventSink, IContactDetails transport, ModuleProvider retryPolicy)
        {
            changeTracker = new LockHandle();
            if (repository == null)
                throw new ArgumentNullException(nameof(repository));
            if (vehicleSource == null)
                throw new ArgumentNullException(nameof(vehicleSource));
            if (catalog == null)
                throw new ArgumentNullException(nameof(catalog));
            if (eventSink == null)
                throw new ArgumentNullException(nameof(eventSink));
            if (transport == null)
                throw new ArgumentNullException(nameof(transport));
            this.repository = repository;
            this.vehicleSource = vehicleSource;
            this.catalog = catalog;
            this.connectionState = connectionState;
            this.eventSink = eventSink;
            this.transport = transport;
            this.retryPolicy = retryPolicy;
            // The cache is built from transport.City, so this line depends on the transport null
            // check above.
            cache = new Session(this.transport.City);
            // The scanner receives the cache, so the cache has to exist before this line.
            syncHandler = new CsvScanner(this, cache, transport);
            isSynced = false;
            this.repository.GetAwaiterHolder().AddHandler(new SampleHandler<CompletionFlag>(ApiOnConnectionStateChanged));
            this.vehicleSource.PrimaryState.GroupedRequestsOff += DataOnGroupedRequestsOff;
            // Registering with the repository is reversed by Unregister in Dispose.
            this.repository.Register(this);

            _startTimerChanges();

            cache.LogAllRequestResult += CacheOnLogAllRequestResult;
        }

        public void Dispose()
        {
            // The handlers and the registration made in the constructor are taken back, so the
            // repository and the vehicle source no longer hold the disposed session.
            this.repository.GetAwaiterHolder().RemoveHandler(new SampleHandler<CompletionFlag>(ApiOnConnectionStateChanged));
            this.vehicleSource.PrimaryState.GroupedRequestsOff -= DataOnGroupedRequestsOff;
            this.repository.Unregister(this);
            // The cache is disposed only after the event handlers are removed.
            cache.Dispose();
        }

        void IEnhancedApi.Insert<T>(T item)
        {
            // Copying the field into a local lets the null check and the call below see the same
            // connection, even if the field changes in between.
            var con = _connection;
            if (con != null)
            {
                cache._db.Insert(item, con);
            }
        }

        void IEnhancedApi.Insert<T>(IEnumerable<T> items)
        {
            var con = _connection;
            if (con != null)
            {
                cache._db.Insert(items, con);
            }
        }

        IList<T> IEnhancedApi.Load<T>()
        {
            var con = _connection;
            if (con != null)
            {
                return cache._db.Load<T>(con);
            }
            // An empty list with capacity zero is returned, so callers can iterate without
            // checking for null.
            return new List<T>(0);
        }

        void IEnhancedApi.Delete<T>()
        {
            var con = _connection;
            if (con != null)
            {
                ((IEnhancedApi) this).Delete<T>(((BuilderTarget) con).GetVehicleId());
            }
        }

        void IEnhancedApi.Delete<T>(string vehicleId)
        {
            cache._db.Delete<T>(vehicleId);
        }

        void IEnhancedApi.Update(DbEnhancedModuleRecord enhancedModule)
        {
            var con = _connection;
            if (con != null)
            {
                // Updates go through the cache's own Update method rather than straight to its
                // database.
                cache.Update(con, enhancedModule);
            }
        }
        #endregion
    }
}
