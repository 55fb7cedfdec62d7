/*
 * One timestamped point in a trip: an event type, a time, a position and the string id of the trip
 * it belongs to. Each is stored as its own SQLite row under an auto-increment LocalId, which is
 * kept out of JSON. EventType goes through IntEnumConverter when serialized. TripCalculator
 * creates these in memory with latitude and longitude 0.0 when no location is known.
 */
#region Using Directives

using System;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;
using WelmeBex.Utilities.Json;
using SQLite;
using System.Runtime.CompilerServices;
using WelmeBex.Utilities.Base;

#endregion
namespace WelmeBex.Utilities.TripManagement
{
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1662:DocumentationMustHaveCorrectOrder", Justification = "These are all SQLite properties. They need to be ordered properly for SQLite.")]
    public class TripEvent : GlobalDataObject
    {
        /// <summary>
        /// Holds the owning trip's id as a string, unlike Trip.LocalId, which is an int.
        /// </summary>
        private string                 tripId;
        private double                 latitude;
        private double                 longitude;
        private TripEventType          eventType;
        private int                    localId;

        [Preserve(Conditional = true)]
        public string TripId
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return tripId;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                tripId = value;
            }
        }

        /// <summary>
        /// For location events this is the time of the fix. For other events created by
        /// TripCalculator it is the clock time when the event was added.
        /// </summary>
        private DateTime          time;
        [Preserve(Conditional = true)]
        public DateTime Time
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return time;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                time = value;
            }
        }

        [Preserve(Conditional = true)]
        public double Latitude
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return latitude;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                latitude = value;
            }
        }

        [Preserve(Conditional = true)]
        public double Longitude
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return longitude;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                longitude = value;
            }
        }

        [JsonConverter(typeof(IntEnumConverter))]
        [Preserve(Conditional = true)]
        public TripEventType EventType
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return eventType;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                eventType = value;
            }
        }
        
        /// <summary>
        /// The local row key, assigned by SQLite on insert and kept out of JSON.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        [Preserve(Conditional = true)]
        [JsonIgnore]
        public int LocalId
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return localId;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                localId = value;
            }
        }
    }
}
