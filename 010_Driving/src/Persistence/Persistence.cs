/*
 * Defines contracts for saving and querying trip records. There is a disposable repository of
 * TripRecord and TripSummary items, a factory that builds one either for a given trip or with no
 * trip, and a disposable store that retrieves sessions for a Report by date span or by Filter.
 */
using System;
using System.Collections.Generic;
using App.Records;
using Driving;

namespace Persistence
{
    public interface ISessionRepository : IDisposable
    {
        void Save(TripRecord trip);
        bool Contains(TripRecord trip);
        void Clear();
        void Store(TripSummary summary);
        void Add(TripRecord trip);
        IList<TripSummary> GetSummaries();
        IEnumerable<string> GetKeys();
        int CountMatches(string key, HashSet<string> values);
    }

    /// <summary>
    /// Each returned repository is IDisposable, so the caller that creates it should dispose it.
    /// </summary>
    public interface ISessionRepositoryFactory
    {
        ISessionRepository CreateFor(TripRecord trip);
        ISessionRepository Create();
    }

    public interface IDrivingStore : IDisposable
    {
        string Name { get; }
        void Reset();
        void Store(TripRecord trip);
        bool Remove(TripRecord trip);
        int Remove(IEnumerable<TripRecord> trips);
        List<TripRecord> GetSessions(Report report, DateTime startDate, DateTime endDate);
        List<TripRecord> GetSessions(Report report, Filter filter);
        TripRecord GetLatest(Report report);
        bool IsStored(TripRecord trip);
        IEnumerable<TripRecord> GetAll();
        string Export(string path);
    }
}
