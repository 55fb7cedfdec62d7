/*
 * Holds the summary of one drive: the vehicle, start and end time and position, distance, fuel,
 * and the counts and durations of hard braking, hard acceleration, over-speed and idling, plus the
 * TripEvent records gathered along the way. Stored properties map to SQLite columns, with LocalId
 * as the local key. Properties marked Ignore are computed on each read, and properties marked
 * JsonIgnore are left out of the JSON form. Average speed, fuel rate and economy divide by
 * duration or fuel, and return 0 instead of dividing by zero. TripCalculator fills in one instance
 * while logging and replaces it with a new one when logging stops.
 */
#region Using Directives

using Newtonsoft.Json;
using WelmeBex.OBD2;
using WelmeBex.Utilities.Base;
using WelmeBex.Utilities.DataSync;
using WelmeBex.Utilities.FileIO;
using WelmeBex.Utilities.Json;
using WelmeBex.Utilities.Logging;
using WelmeBex.Utilities.Resources;
using SQLite;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

#endregion

namespace WelmeBex.Utilities.TripManagement
{
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1662:DocumentationMustHaveCorrectOrder", Justification = "These are all SQLite properties. They need to be ordered properly for SQLite.")]
    public class Trip : GlobalDataObject
    {
        /// <summary>
        /// Backing fields for the properties below. The class does no unit conversion, so values
        /// carry whatever units the caller uses.
        /// </summary>
        private string             vehicleId;
        private double             distance;
        private double             maxSpeed;
        private double             fuelConsumed;
        private int                hardBrakeCount;
        private int                hardAccelerationCount;
        private int                overSpeedCount;
        private double             secondsOverSpeed;
        private int                idlingCount;
        private double             secondsIdling;
        private double             fuelCostPerUnit;
        private double             startLatitude;
        private double             startLongitude;
        private double             endLatitude;
        private double             endLongitude;
        private int                localId;
        private string             legacyFingerprint;
        private string             fingerprint;
        private bool               isInProgress;
        /// <summary>
        /// The constructor creates this list empty. It is not stored in the trip's own table row
        /// and not written to its JSON.
        /// </summary>
        private List<TripEvent>    events;

        [Preserve(Conditional = true)]
        public string VehicleId
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return vehicleId;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                vehicleId = value;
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
        public double MaxSpeed
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return maxSpeed;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                maxSpeed = value;
            }
        }
        
        [Preserve(Conditional = true)]
        public double FuelConsumed
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return fuelConsumed;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                fuelConsumed = value;
            }
        }
        
        [Preserve(Conditional = true)]
        public int HardBrakeCount
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return hardBrakeCount;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                hardBrakeCount = value;
            }
        }
        
        [Preserve(Conditional = true)]
        public int HardAccelerationCount
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return hardAccelerationCount;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                hardAccelerationCount = value;
            }
        }
        
        [Preserve(Conditional = true)]
        public int OverSpeedCount
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return overSpeedCount;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                overSpeedCount = value;
            }
        }
        
        [Preserve(Conditional = true)]
        public double SecondsOverSpeed
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return secondsOverSpeed;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                secondsOverSpeed = value;
            }
        }
        
        [Preserve(Conditional = true)]
        public int IdlingCount
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return idlingCount;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                idlingCount = value;
            }
        }
        
        [Preserve(Conditional = true)]
        public double SecondsIdling
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return secondsIdling;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                secondsIdling = value;
            }
        }
        
        [Preserve(Conditional = true)]
        public double FuelCostPerUnit
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return fuelCostPerUnit;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                fuelCostPerUnit = value;
            }
        }

        [Preserve(Conditional = true)]
        public double StartLatitude
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return startLatitude;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                startLatitude = value;
            }
        }

        [Preserve(Conditional = true)]
        public double StartLongitude
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return startLongitude;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                startLongitude = value;
            }
        }

        [Preserve(Conditional = true)]
        public double EndLatitude
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return endLatitude;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                endLatitude = value;
            }
        }

        [Preserve(Conditional = true)]
        public double EndLongitude
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return endLongitude;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                endLongitude = value;
            }
        }

        /// <summary>
        /// Starts with an empty event list so callers can append without a null check. Every other
        /// value starts at zero, null or the default DateTime.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public Trip()
        {
            Events = new List<TripEvent>();
        }

        /// <summary>
        /// The local SQLite key, assigned on insert because of AutoIncrement. It is left out of the
        /// JSON form.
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
        
        /// <summary>
        /// Both fingerprints are stored locally but left out of the JSON form.
        /// </summary>
        [Preserve(Conditional = true)]
        [JsonIgnore]
        public string LegacyFingerprint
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
        [JsonIgnore]
        public string Fingerprint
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
        /// Neither stored nor serialized, so it is false whenever a trip is read back from the
        /// database or from JSON.
        /// </summary>
        [Ignore]
        [JsonIgnore]
        public bool IsInProgress
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return isInProgress;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                isInProgress = value;
            }
        }
        
        /// <summary>
        /// A trip can be deleted only when it is not in progress, so IsInProgress true gives false.
        /// </summary>
        [Ignore]
        [JsonIgnore]
        public bool CanDelete
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return !IsInProgress;
            }
        }

        /// <summary>
        /// Treats a latitude and longitude of exactly 0.0 as "no position yet", because new trips
        /// start there. A real fix at exactly 0,0 also counts as missing, while a pair with only
        /// one zero, such as 0.0 and 12.3, counts as present. TripCalculator uses this to decide
        /// whether a fix sets the start or the end.
        /// </summary>
        [Ignore]
        [JsonIgnore]
        public bool HasStartLocation
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return !(StartLatitude == 0.0 && StartLongitude == 0.0);
            }
        }

        /// <summary>
        /// Applies the same zero-pair rule as HasStartLocation, to the end coordinates.
        /// </summary>
        [Ignore]
        [JsonIgnore]
        public bool HasEndLocation
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return !(EndLatitude == 0.0 && EndLongitude == 0.0);
            }
        }

        /// <summary>
        /// Distance per hour of Duration, in whatever unit Distance holds. For example, 30 over 45
        /// minutes gives 30 / 0.75 = 40. A zero duration returns 0, and a negative duration gives a
        /// negative speed.
        /// </summary>
        [Ignore]
        [JsonIgnore]
        public double AverageSpeed
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                if (Duration.TotalHours == 0.0)
                    return 0;
                return Distance / Duration.TotalHours;
            }
        }

        /// <summary>
        /// Fuel per hour of Duration. For example, 3 units over 1.5 hours gives 2. Returns 0 when
        /// the duration is zero.
        /// </summary>
        [Ignore]
        [JsonIgnore]
        public double FuelRate
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                if (Duration.TotalHours == 0.0)
                    return 0;
                return FuelConsumed / Duration.TotalHours;
            }
        }

        /// <summary>
        /// Distance per unit of fuel. For example, 120 over 4 gives 30. Returns 0 when no fuel is
        /// recorded, so a trip with distance but no fuel reads 0 rather than infinity.
        /// </summary>
        [Ignore]
        [JsonIgnore]
        public double FuelEconomy
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                if (FuelConsumed == 0.0)
                    return 0;
                return Distance / FuelConsumed;
            }
        }

        /// <summary>
        /// Computed from the two stored times on every read and never stored itself. Each derived
        /// value above reads it again.
        /// </summary>
        [Ignore]
        [JsonIgnore]
        public TimeSpan Duration
        {
            [MethodImpl (MethodImplOptions.NoInlining)]get
            {
                return EndTime - StartTime;
            }
        }
        
        /// <summary>
        /// Builds text from the days, hours and minutes parts of Duration, with suffixes taken from
        /// app resources; seconds are dropped. Days appear only when above zero, hours appear when
        /// either hours or days are above zero, and minutes always appear. For example, 1 day 0 h 5
        /// min gives the days part, then 0 with the hours suffix, then 5 with the minutes suffix. A
        /// duration of 45 seconds gives 0 with the minutes suffix.
        /// </summary>
        [Ignore]
        [JsonIgnore]
        public string DurationFormatted
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                string outString = "";
                if (Duration.Days > 0)
                    outString += Duration.Days + AppResources.GetResource("Trip_DurationFormat_Days") + " ";
                if (Duration.Hours > 0 || Duration.Days > 0)
                    outString += Duration.Hours + AppResources.GetResource("Trip_DurationFormat_Hours") + " ";
                outString += Duration.Minutes + AppResources.GetResource("Trip_DurationFormat_Minutes");
                return outString;
            }
        }

        /// <summary>
        /// Mapped to neither a column nor JSON. Each TripEvent carries its own SQLite key and a
        /// TripId field.
        /// </summary>
        [Ignore]
        [JsonIgnore]
        public List<TripEvent> Events
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return events;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] set
            {
                events = value;
            }
        }
    }
}
