/*
 * Declares a disposable trip store at a database path. It can be initialized, saves trips, deletes
 * them singly or in bulk, and returns all trips or the latest one for a vehicle. It also reports
 * whether a trip similar to a given one already exists.
 */
using System;
using System.Collections.Generic;
using WelmeBex.Utilities.VehicleManagement;
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities.TripManagement.Repository
{
    public interface ITripRepository : IDisposable
    {
        string DatabasePath { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Initialize();

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Save(Trip trip);

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Delete(Trip trip);

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Delete(IEnumerable<Trip> trips);

        [MethodImpl(MethodImplOptions.NoInlining)]
        Trip GetLatestTrip(Vehicle vehicle);

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool DoesSimilarTripExist(Trip trip);

        [MethodImpl(MethodImplOptions.NoInlining)]
        IEnumerable<Trip> GetAllTrips();
    }
}
