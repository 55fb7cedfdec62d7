/*
 * Keeps trips, their events and their route points in a SQLite database through sqlite-net.
 * Initialize opens the connection and creates the tables, and it must run before Save or Delete,
 * which read the Database property it sets. Save stores the events by type, then a copy of the
 * trip without events or plot, keyed by a fingerprint of the vehicle and the route; the route
 * points are written only the first time that fingerprint is seen. Deletion removes events first
 * and the trip after, and the single-trip Delete also removes the route points once no other trip
 * shares the fingerprint.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SQLite;
using WelmeBex.Utilities.TripManagement.RoutePlot;

namespace WelmeBex.Utilities.TripManagement.Repository
{
    public class TripRepository : ITripRepository, IDisposable
    {
        /// <summary>
        /// Only records the path; no connection is opened until Initialize runs.
        /// </summary>
        public TripRepository(string databasePath, bool isReadonly = false)
        {
            this.isReadonly = isReadonly;
            DatabasePath = databasePath;
        }
        public string DatabasePath
        {
            get;
        }
        /// <summary>
        /// The events of all the trips are deleted in one transaction and the trip rows in a
        /// second, so a failure in the second leaves the events already deleted. This overload
        /// removes no TripTrackingPoint rows.
        /// </summary>
        public void Delete(IEnumerable<Trip> trips)
        {
            var database = Database;

            var tripEvents = new List<TripEvent>();
            foreach (var trip in trips)
            {
                tripEvents.AddRange(trip.Events);
            }

            deleteTripEvents(database, tripEvents);

            database.RunInTransaction(() =>
            {
                foreach (var trip in trips)
                {
                    database.Delete(trip);
                }
            });
        }
        public void Delete(Trip trip)
        {
            var database = Database;

            var tripEvents = trip.Events.ToList();

            deleteTripEvents(database, tripEvents);

            database.RunInTransaction(() =>
            {
                // The column name comes from the trip and is formatted into the SQL text; the
                // fingerprint itself is passed as a bound parameter.
                var tfpName = trip.TrackingPointFingerprintName;
                var selectStatement = string.Format("SELECT COUNT(*) FROM Trip Where {0} = ?", tfpName);
                var tripCount = database.ExecuteScalar<int>(selectStatement, trip.TrackingPointFingerprint);

                // A count of 1 means only this trip, still in the table, uses the route. For
                // example, two trips with the same fingerprint give 2, so the points stay;
                // deleting the second one later gives 1, and the points go with it.
                if (tripCount == 1)
                {
                    // Delete the plot points
                    var deleteStatement = string.Format("DELETE from TripTrackingPoint Where {0} = ?", tfpName);
                    database.Execute(deleteStatement, trip.TrackingPointFingerprint);
                }

                database.Delete(trip);
            });
        }
        /// <summary>
        /// Start and end events are first dropped from the list, which changes the caller's list;
        /// the callers here pass lists they built themselves. Every other event is cast to its
        /// generic row type so that sqlite-net deletes it from that type's table; an event whose
        /// object is not of that type throws InvalidCastException.
        /// </summary>
        private void deleteTripEvents(SQLiteConnection database, List<TripEvent> tripEvents)
        {
            tripEvents.RemoveAll(e => TripEvent.EventTypeNames[e.Type] == TripEvent.TripStartEventKey || TripEvent.EventTypeNames[e.Type] == TripEvent.TripEndEventKey);

            database.RunInTransaction(() =>
            {
                foreach (var tripEvent in tripEvents)
                {
                    switch (tripEvent.Type)
                    {
                        case TripEventType.Unknown:
                            break;
                        case TripEventType.HighAcceleration:
                            database.Delete((TripEvent<GForceDataRef>)tripEvent);
                            break;
                        case TripEventType.HighBraking:
                            database.Delete((TripEvent<GForceDataRef>)tripEvent);
                            break;
                        case TripEventType.HighCornering:
                            database.Delete((TripEvent<GForceDataRef>)tripEvent);
                            break;
                        case TripEventType.RPMExceedsMaximum:
                            database.Delete((TripEvent<string>)tripEvent);
                            break;
                        case TripEventType.TripStart:
                            break;
                        case TripEventType.TripEnd:
                            break;
                        default:
                            break;
                    }
                }
            });
        }
        /// <summary>
        /// Keeps an existing connection. With no connection and a blank path, Database stays null
        /// and the first CreateTable throws NullReferenceException. CreateTable creates each table
        /// when it is absent.
        /// </summary>
        public void Initialize()
        {
            if (Database == null && !string.IsNullOrWhiteSpace(DatabasePath))
                Database = new SQLiteConnection(DatabasePath);

            Database.CreateTable<TripEvent>();
            Database.CreateTable<TripEvent<GForceDataRef>>();
            Database.CreateTable<TripEvent<string>>();
            Database.CreateTable<TripPoint>();

            // Create a trip table if and only if
            // the trip version table doesn't already exist
            if (Database.ExecuteScalar<int>("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = 'TripVersion';") == 0)
            {
                Database.CreateTable<Trip>();
            }

            Database.CreateTable<TrackingPoint>();
        }
        /// <summary>
        /// All writes run in one transaction, so a failure rolls back both the events and the trip
        /// row. Event types without a storing case, including start and end, are not stored here.
        /// </summary>
        public void Save(Trip trip)
        {
            var database = Database;

            var events = trip.Events.ToList();

            database.RunInTransaction(() =>
            {
                foreach (var tripEvent in events)
                {
                    switch (tripEvent.Type)
                    {
                        case TripEventType.Unknown:
                            break;
                        case TripEventType.HighAcceleration:
                            var gForceEvent = (TripEvent<GForceDataRef>)tripEvent;
                            database.InsertOrReplaceWithChildren(gForceEvent);
                            break;
                        case TripEventType.HighBraking:
                            gForceEvent = (TripEvent<GForceDataRef>)tripEvent;
                            database.InsertOrReplaceWithChildren(gForceEvent);
                            break;
                        case TripEventType.HighCornering:
                            gForceEvent = (TripEvent<GForceDataRef>)tripEvent;
                            database.InsertOrReplaceWithChildren(gForceEvent);
                            break;
                        case TripEventType.RPMExceedsMaximum:
                            var stringEvent = (TripEvent<String>)tripEvent;
                            database.InsertOrReplaceWithChildren(stringEvent);
                            break;
                        case TripEventType.TripStart:
                            break;
                        case TripEventType.TripEnd:
                            break;
                        default:
                            break;
                    }
                }

                // Events and plot are cleared on the clone before it is stored, so
                // InsertOrReplaceWithChildren writes the trip row without them.
                var tripNoPlot = (Trip) trip.Clone();

                tripNoPlot.Events.Clear();
                tripNoPlot.Plot.Clear();

                // The fingerprint is taken from trip.Plot, not from the clone's emptied list. The
                // column name recorded with it is what Delete later formats into its queries.
                tripNoPlot.TrackingPointFingerprint = new TrackingPointFingerprint(trip.VehicleId, trip.Plot).Fingerprint;
                tripNoPlot.TrackingPointFingerprintName = nameof(tripNoPlot.TrackingPointFingerprint);

                database.InsertOrReplaceWithChildren(tripNoPlot);

                var tfpName = tripNoPlot.TrackingPointFingerprintName;
                var selectStatement = string.Format("SELECT count(*) FROM TripTrackingPoint Where {0} = ?", tripNoPlot.TrackingPointFingerprintName);
                var plotPointCount = database.ExecuteScalar<int>(selectStatement, tripNoPlot.TrackingPointFingerprint);

                // Zero rows means this route is new. A later trip with the same vehicle and plot
                // finds the points already there and reuses them.
                if (plotPointCount == 0)
                {
                    // Save the plot points
                    database.InsertAllWithChildren(tripNoPlot.TripPlot);
                }
            });
        }
        /// <summary>
        /// Set by Initialize and cleared by Dispose; Save and Delete take it as it is.
        /// </summary>
        protected SQLiteConnection Database { get; private set; }

        #region IDisposable Support
        private bool isReadonly = false;
        private readonly string orphanedTrackingPointQuery = "DELETE FROM TrackingPoint WHERE TrackingPoint.TrackingPointFingerprint NOT IN (select Trip.TrackingPointFingerprint from Trip)";
        private SQLiteConnection database_;
        private bool disposedValue = false;
        /// <summary>
        /// Commits any transaction still open, ignoring the error when there is none, then closes
        /// and clears the connection. disposedValue makes later calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (Database is object)
                    {
                        try
                        {
                            Database.CommitTransaction();
                        }
                        catch
                        { }
                        finally
                        {
                            Database.Close();
                            Database = null;
                        }

                    }
                }

                disposedValue = true;
            }
        }

        /// <summary>
        /// There is no finalizer, so the connection is closed only through this call.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }
        #endregion

    }
}
