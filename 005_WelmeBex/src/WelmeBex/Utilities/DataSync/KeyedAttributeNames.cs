/*
 * Pairs each member of the Key enum with a text name, and builds the pairs once in the static
 * constructor. The first twenty-five names are spelled exactly like their member and match
 * property names on CSVLogEntry and Trip. The last eight are in lower camel case. Several of those
 * line up with TripEvent's properties, such as time, latitude, longitude and eventType. The class
 * also declares one private static read-only string per key, named after the member.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;

#endregion

namespace WelmeBex.Utilities.DataSync
{
    class KeyedAttributeNames
    {
        /// <summary>
        /// Members take implicit values 0 to 32 in declaration order. Inserting a member in the
        /// middle renumbers every member after it, so anything that stores these keys as integers
        /// would then read different keys.
        /// </summary>
        [Obfuscation(Exclude = false)]
        internal enum Key
        {
            CSVLogEntry,
            Id,
            StartTime,
            EndTime,
            Distance,
            FileName,
            NoLocationData,
            SynchronizationFlags,
            /// <summary>
            /// Vin and VIN are separate members that differ only in case. Vin maps to "Vin" and VIN
            /// maps to "vin", so choose the one whose text spelling the target field uses.
            /// </summary>
            Vin,
            Fingerprint,
            TripStatistics,
            VehicleId,
            MaxSpeed,
            FuelConsumed,
            HardBrakeCount,
            HardAccelerationCount,
            OverSpeedCount,
            SecondsOverSpeed,
            IdlingCount,
            SecondsIdling,
            FuelCostPerUnit,
            StartLatitude,
            StartLongitude,
            EndLatitude,
            EndLongitude,
            /// <summary>
            /// From here on, the paired names are in lower camel case rather than spelled like the
            /// member.
            /// </summary>
            VIN,
            Guid,
            TripEvent,
            TripGuid,
            Time,
            Latitude,
            Longitude,
            EventType
        }

        /// <summary>
        /// The instance constructor does nothing itself. Creating an instance only causes the
        /// static constructor to run the first time the type is used.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public KeyedAttributeNames()
        {
        }

        /// <summary>
        /// One read-only string per key, named after its member. Because they are static readonly,
        /// only the static constructor can assign them.
        /// </summary>
        private static readonly String CSVLogEntry;
        private static readonly String Id;
        private static readonly String StartTime;
        private static readonly String EndTime;
        private static readonly String Distance;
        private static readonly String FileName;
        private static readonly String NoLocationData;
        private static readonly String SynchronizationFlags;
        private static readonly String Vin;
        private static readonly String Fingerprint;
        private static readonly String TripStatistics;
        private static readonly String VehicleId;
        private static readonly String MaxSpeed;
        private static readonly String FuelConsumed;
        private static readonly String HardBrakeCount;
        private static readonly String HardAccelerationCount;
        private static readonly String OverSpeedCount;
        private static readonly String SecondsOverSpeed;
        private static readonly String IdlingCount;
        private static readonly String SecondsIdling;
        private static readonly String FuelCostPerUnit;
        private static readonly String StartLatitude;
        private static readonly String StartLongitude;
        private static readonly String EndLatitude;
        private static readonly String EndLongitude;
        private static readonly String VIN;
        private static readonly String Guid;
        private static readonly string TripEvent;
        private static readonly string TripGuid;
        private static readonly string Time;
        private static readonly string Latitude;
        private static readonly string Longitude;
        private static readonly string EventType;

        /// <summary>
        /// Runs once, before the type is first used. It builds 33 pairs, and each enum member
        /// appears exactly once in them.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        static KeyedAttributeNames()
        {
            // This is a list of pairs, not a dictionary, so nothing here rejects a repeated key.
            // Keeping each key to one entry below is up to whoever edits the list.
            List<KeyValuePair<Key,string>> keyValuePairs = new List<KeyValuePair<Key, string>>();

            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.CSVLogEntry, "CSVLogEntry"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.Id, "Id"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.StartTime, "StartTime"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.EndTime, "EndTime"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.Distance, "Distance"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.FileName, "FileName"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.NoLocationData, "NoLocationData"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.SynchronizationFlags, "SynchronizationFlags"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.Vin, "Vin"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.Fingerprint, "Fingerprint"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.TripStatistics, "TripStatistics"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.VehicleId, "VehicleId"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.MaxSpeed, "MaxSpeed"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.FuelConsumed, "FuelConsumed"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.HardBrakeCount, "HardBrakeCount"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.HardAccelerationCount, "HardAccelerationCount"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.OverSpeedCount, "OverSpeedCount"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.SecondsOverSpeed, "SecondsOverSpeed"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.IdlingCount, "IdlingCount"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.SecondsIdling, "SecondsIdling"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.FuelCostPerUnit, "FuelCostPerUnit"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.StartLatitude, "StartLatitude"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.StartLongitude, "StartLongitude"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.EndLatitude, "EndLatitude"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.EndLongitude, "EndLongitude"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.VIN, "vin"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.Guid, "guid"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.TripEvent, "tripEvent"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.TripGuid, "tripGuid"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.Time, "time"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.Latitude, "latitude"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.Longitude, "longitude"));
            keyValuePairs.Add (new KeyValuePair<Key, String>(Key.EventType, "eventType"));
        }
    }
}
